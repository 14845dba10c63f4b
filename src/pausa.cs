/*
 * Handles pause, the resume countdown and the first-run hint through Time.timeScale and the static
 * cpause flag, which heroi and toque check before allowing a jump. pause freezes time. Retornar
 * starts a 3-2-1 countdown that Update runs at reduced time scale, then restores full speed and
 * cpause at the end.
 */
using UnityEngine;

[System.Serializable]
public class pausa : MonoBehaviour {
  public static bool cpause;
	public GameObject pauseB;
	public GameObject returnTheGame;
	public UnityEngine.UI.Text txtTime;
	float tempTime;
	bool returnGame;

	public GameObject dica;

	public virtual void Awake(){
	
	}
	
	public  void Start () {
		cpause = true;
		pauseB.active = false;
		returnTheGame.active = false;
		returnGame = false;
	}

	public  void Update () {
		if(!returnGame)
			return;
		// Time runs at 0.01 during the countdown, so multiplying by 200 gives about 2 per real
		// second: each digit shows for about half a second, and the whole count takes about 1.5 s.
		tempTime += Time.deltaTime * 200;


		if(tempTime < 1){
			txtTime.text = "3";
		}
		else {
			if(tempTime < 2){
				txtTime.text = "2";
			}
			else{
				if(tempTime < 3){
					txtTime.text = "1";
				}
				else {
					txtTime.text = "";
				}
			}
		}

		if(tempTime >= 3){
			tempTime = 0;
			returnGame = false;
			Time.timeScale = 1;
			cpause = true;
			returnTheGame.active = false;
		}
	}
	
	public virtual void pause(){
	  // Pausing is refused after game over and while already paused.
	  if(!heroi.gameover && cpause){
	  Time.timeScale = 0;
	  pauseB.active = true;
	  cpause = false;
	  }
	  
	}
	
	public virtual void Retornar(){
		if(!cpause){
	    pauseB.active = false;
		returnTheGame.active = true;
		returnGame = true;
		Time.timeScale = 0.01f;
		}
	}

	public virtual void RestartGame () {
		Application.LoadLevel ("up");



		tempTime = 0;
		returnGame = false;
		Time.timeScale = 1;
		cpause = true;
		returnTheGame.active = false;
	}

	public virtual void ShowDica(){
		// The hint shows until OkBtn stores primeiraGo as 1, so it appears only until the first
		// dismissal.
		if(PlayerPrefs.GetInt("primeiraGo") != 1){
			dica.active = true;
			Time.timeScale = 0;
			cpause = false;
		}
	}

	public virtual void OkBtn(){
		PlayerPrefs.SetInt("primeiraGo", 1);
		dica.active = false;
		Time.timeScale = 1;
	    cpause = true;
	}
}
