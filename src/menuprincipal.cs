/*
 * Main menu: Start restores normal time after a pause may have left it at 0 and clears isDead;
 * Space or play loads up, and sair quits.
 */
using UnityEngine;

[System.Serializable]
public class menuprincipal : MonoBehaviour {
	
	public virtual void Start () {
		Time.timeScale = 1;
		PlayerPrefs.SetInt("isDead", 0);
	}
	
	public virtual void Update () {
	  if(Input.GetKeyDown(KeyCode.Space))
		Application.LoadLevel ("up");
	}
	
	public virtual void play () {
		Application.LoadLevel ("up");
	}
	
	public virtual void sair () {
		Application.Quit ();
	}
	
}
