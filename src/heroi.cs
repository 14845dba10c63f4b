/*
 * Drives the player body. The arrow keys, or calls to PulaEsquerda and PulaDireita, zero its
 * Rigidbody2D velocity and push it up and to one side. Trigger and collision callbacks count
 * points and coins and end the run. The static fields pontos and gameover are read by highscore
 * and pausa, and run results are passed on through the PlayerPrefs keys isDead, pontos, coins,
 * coinsTemp and goBG.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class heroi : MonoBehaviour {

	public float forcacima;
	public float lado;
	public static bool ligarcamera;
	public static int pontos;
	public Text texto;
	public Rigidbody2D rb;
	public GameObject bquebrada;
	public static bool gameover;
	public Text texte;
	public AudioSource sompontos;
	public AudioSource somCoin;
	public Text txtCoins;
	public int coins;
	public int auxCoins;
	public GameObject pinto;
	public bool isPinto;
	public GameObject mainInGame;
	public MainInGame mainInGameScript;
	private pausa pauseDica;
	
	
	/// <summary>
	/// Start calls pauseDica, so a pausa component must be in the scene before this runs.
	/// </summary>
	public virtual void Awake (){
		pauseDica = (pausa) FindObjectOfType(typeof(pausa));
		mainInGame = GameObject.Find("_GC");
		mainInGameScript = (MainInGame)mainInGame.GetComponent("MainInGame");
	}
	
	public virtual void Start () {
		// Static fields keep their values across scene reloads, so each run resets them here.
		pontos = 0;
		ligarcamera = false;
	    gameover = false;
	    PlayerPrefs.SetInt("isDead", 0);
	    sompontos.volume = PlayerPrefs.GetFloat("volumeEfeito");
	    somCoin.volume = PlayerPrefs.GetFloat("volumeEfeito");
	    texto = (Text)GameObject.Find("fases").GetComponent("Text");
		texte = (Text)GameObject.Find("NScore").GetComponent("Text");
		// GameObject.Find only sees active objects, so FundoGameOver must be active in the scene
		// when Start runs.
		GameObject.Find("FundoGameOver").active = false;
		// If the hint has never been dismissed, ShowDica freezes time and sets pausa.cpause to
		// false, which blocks jumps until OkBtn is pressed.
		pauseDica.ShowDica();
		PlayerPrefs.SetInt("pontos", 0);
	}
	
	
	public virtual void Update (){
	  // Caps upward speed: at 5.1 or more, vertical speed becomes 5 and horizontal speed is set to
	  // 2.7 whatever its sign, so (-3, 6) becomes (2.7, 5).
	  if(rb.velocity.y >= 5.1f){
	    Vector2 velocidadeAtual = rb.velocity;
	    velocidadeAtual.y = 5;
	    rb.velocity = velocidadeAtual;
	    velocidadeAtual = rb.velocity;
	    velocidadeAtual.x = 2.7f;
	    rb.velocity = velocidadeAtual;
	  }
	  texto.text = "" + pontos; 
	  texte.text= "" + pontos;
	  
	  // The else pairs with the right-arrow check, so right wins when both keys go down in the
	  // same frame.
	  if(pausa.cpause)
	  	if(Input.GetKeyDown(KeyCode.RightArrow)){
		  // AddForce accumulates until the next physics step, so the second velocity reset does
		  // not cancel the upward force: both forces act together from rest.
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(0,1)*forcacima);
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(1,0)*lado);
		  ligarcamera=true;
		  // goBG becomes 1 on the first jump of a run and is reset to 0 on death.
		  if(PlayerPrefs.GetInt("goBG")==0) GoBackground();
	   }
	   else if(Input.GetKeyDown(KeyCode.LeftArrow)){
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(0,1)*forcacima);
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(1,0)*-lado);
		  ligarcamera=true;
		  if(PlayerPrefs.GetInt("goBG")==0) GoBackground();
	   }
	    
	  
	}
	
	
	public virtual void PulaEsquerda () {
		
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(0,1)*forcacima);
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(1,0)*-lado);
		  ligarcamera=true;
		  if(PlayerPrefs.GetInt("goBG")==0) GoBackground();
		
		
	}
	
	public virtual void PulaDireita () {
		
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(0,1)*forcacima);
		  rb.velocity = Vector2.zero;
		  rb.AddForce(new Vector2(1,0)*lado);
		  ligarcamera=true;
		  if(PlayerPrefs.GetInt("goBG")==0) GoBackground();
		
		
	}
	
	
	/// <summary>
	/// Ends the run, spawns bquebrada (and pinto when isPinto) and hides the player. It adds this
	/// run's coins to the saved total, and coinsTemp keeps just this run's count.
	/// </summary>
	public virtual void OnCollisionEnter2D (Collision2D outro){
	 if(outro.gameObject.tag == "tubo"){
	   ligarcamera = false;  	
	   gameover = true;
	   PlayerPrefs.SetInt("isDead", 1);
	   Instantiate(bquebrada, this.transform.position, this.transform.rotation);
	   if (isPinto) Instantiate(pinto, this.transform.position, this.transform.rotation);
	   this.gameObject.active = false;
	   PlayerPrefs.SetInt("goBG", 0);
	   auxCoins = PlayerPrefs.GetInt("coins");
	   PlayerPrefs.SetInt("coins", auxCoins + coins);
	   PlayerPrefs.SetInt("coinsTemp", coins);
	  
	  }   
	}
	
	
	public virtual void OnTriggerEnter2D (Collider2D outro){
	  if(outro.gameObject.tag == "pontos"){
	    // Each pickup is destroyed so it counts only once, and the running total is saved at every
	    // pickup.
	    pontos++;
	    Destroy(outro.gameObject);
	    sompontos.Play();
	    PlayerPrefs.SetInt("pontos", pontos);
	    
	  }
	  // Ends the run the same way as tubo, but spawns nothing.
	  if(outro.gameObject.tag == "ceifador"){
	    ligarcamera = false;  	
	    gameover = true;
	    PlayerPrefs.SetInt("isDead", 1);
	    this.gameObject.active = false;
	    PlayerPrefs.SetInt("goBG", 0);
	    auxCoins = PlayerPrefs.GetInt("coins");
	    PlayerPrefs.SetInt("coins", auxCoins + coins);
	    PlayerPrefs.SetInt("coinsTemp", coins);
	  }
	  if(outro.gameObject.tag == "tubo"){
	   ligarcamera = false;  	
	   gameover = true;
	   PlayerPrefs.SetInt("isDead", 1);
	   Instantiate(bquebrada, this.transform.position, this.transform.rotation);
	   if (isPinto) Instantiate(pinto, this.transform.position, this.transform.rotation);
	   this.gameObject.active = false;
	   PlayerPrefs.SetInt("goBG", 0);
	   auxCoins = PlayerPrefs.GetInt("coins");
	   PlayerPrefs.SetInt("coins", auxCoins + coins);
	   PlayerPrefs.SetInt("coinsTemp", coins);
	  
	  }   
	  
	  
	   if(outro.gameObject.tag == "Coin"){
			// Coins are only banked in PlayerPrefs when the run ends, at 2 per pickup when this
			// PlayerData status is set and 1 otherwise.
			if(mainInGameScript.PlayerData.GetStatus("com.ixdario.hardup.double_coins"))
				coins += 2;
			else
				coins += 1;
			Destroy(outro.gameObject);
			somCoin.Play();
	   }
	}
	
	public  void GoBackground(){
	   PlayerPrefs.SetInt("goBG", 1);
	
	}
}
