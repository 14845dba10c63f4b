/*
 * Each frame, copies heroi.pontos and stores it under "score" when it beats the saved best, then
 * shows that best in texte.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class highscore : MonoBehaviour {
  public int score;
  public int c;
	public Text texte;

	public virtual void Start () {		
	}
	
	public virtual void Update () {
	  score = heroi.pontos;
	  
	  if(score>	PlayerPrefs.GetInt("score")){
	    PlayerPrefs.SetInt("score",score);
	  }
	  
	    c = PlayerPrefs.GetInt("score");
	    texte.text = "" + c; 
	}

}
