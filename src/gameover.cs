/*
 * Runs the end-of-run screen as a small state machine on n and watches the static heroi.gameover
 * flag. On death it spawns quebrabola, hides the score and stop button, and disables every
 * Obstaculo-tagged object. It then shows the game-over panel straight away when there is no saved
 * position or no revives left; otherwise it shows a revive panel whose button fills over five
 * seconds. ReviveBtn spends one stored revive, brings the obstacles back, spawns a base below
 * coorLast, and moves the scenery and the player there. The other methods load scenes or quit.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class gameover : MonoBehaviour {
	public GameObject Cgo;
    public GameObject pontos;
    public GameObject stopbutton;
    public GameObject quebrabola;
    /// <summary>
    /// n is 0 while waiting, 1 during the revive countdown, 2 once the countdown ends, and 100 for
    /// a final game over with no revive offered.
    /// </summary>
    public int n;
    public pausa _pause;
    public Vector3 coorLast;
    public GameObject player;
    public heroi playerScript;
    public Transform cenarioA;
    public GameObject[] firstObs;
    public GameObject @base;
    public GameObject panelRevive;
    public GameObject panelTip;
    public Image imgReviveBtn;
    public float tempTime;
	public int auxRevive;
	
public virtual void Awake () {	
    _pause = (pausa) FindObjectOfType(typeof(pausa));
    cenarioA = GameObject.Find("a").transform;
    panelRevive.active = false;
    imgReviveBtn.fillAmount = 0;
	panelTip.active = false;
}

public virtual void Start () {
    heroi.gameover =false;
    this.pontos.active = true;
    stopbutton.active = true;
    player = GameObject.FindGameObjectsWithTag("heroi")[0];
    playerScript = player.GetComponent<heroi>();
	auxRevive = PlayerPrefs.GetInt("revive");
}

public virtual void Update () {
    if(heroi.gameover == true)
    {
        if(this.n == 0)
        {              
          Instantiate (quebrabola,transform.position, transform.rotation);
          this.pontos.active = false;
          stopbutton.active = false;
          print(auxRevive);
		      // A coorLast still at zero counts as no revive point; for example, with auxRevive 2
		      // and a non-zero coorLast, the revive panel opens and n becomes 1.
		      if(coorLast == Vector3.zero || auxRevive <= 0)
          {
					panelRevive.active = false;
          Cgo.active = true;
          this.n=100;
           } 
          else
          {  			 
          panelRevive.active = true;
          tempTime = 0;
          n++;
          }
     
          // The same array is stored in firstObs so that ReviveBtn can reactivate these objects.
          firstObs = GameObject.FindGameObjectsWithTag("Obstaculo");
          for(int i=0;i < firstObs.Length ;i++)
            firstObs[i].active = false;
        }
		
		if(this.n == 1)
        {  
		  tempTime+= Time.deltaTime;	
		  // The fill goes from 0 to 1 over five seconds, so 2.5 seconds gives 0.5; each NoRevive
		  // call adds half a second.
		  imgReviveBtn.fillAmount = tempTime/5;
          if(tempTime >= 5f)
          {
              tempTime = 0;
              n++;
          }
        }
		
		// This branch runs on every frame after the countdown until ReviveBtn resets n.
		if(this.n == 2)
        {
		  panelRevive.active = false;
          Cgo.active = true;
		}
    }
	
	
    // Space reloads the up scene at any moment, whether or not the run has ended.
    if(Input.GetKeyDown(KeyCode.Space))
    {
        Application.LoadLevel("up");
    }

}

public virtual void FimGame()//Caso o player for atropelado no battle
{
if(heroi.gameover == true)
{
   Cgo.active = true;
   this.pontos.active = false;
   stopbutton.active = false;
    n++;
    // n grows on every call, so only the call that makes n equal to 1 spawns quebrabola.
    if(this.n == 1)
          { Instantiate (quebrabola,transform.position, transform.rotation); }
}
}
public virtual void play(){
Application.LoadLevel("up");
}
	
public virtual void menu(){
Application.LoadLevel("menuprincipal");
}
	
public virtual void quit(){
 Application.Quit();
}

public virtual void cont()
{
 _pause.Retornar();
}

public virtual void ReviveBtn()
{
 auxRevive--;
 PlayerPrefs.SetInt("revive", auxRevive);
 panelRevive.active = false;
 Cgo.active = false;
 this.pontos.active = true;
 stopbutton.active = true;
 heroi.gameover = false;
 PlayerPrefs.SetInt("isDead", 0);
 this.n =0;
 // The new base is placed half a unit below the stored point, under where the player is put back.
 Instantiate (@base, new Vector3(coorLast.x,coorLast.y - 0.5f,coorLast.z), transform.rotation);/*instanciando um prafab*/ 
 for(int i=0;i < firstObs.Length ;i++)
   firstObs[i].active = true;

 GameObject[] newskin = GameObject.FindGameObjectsWithTag("skin");
 for(int i=0;i < newskin.Length ;i++)
   Destroy(newskin[i].gameObject);
   
 cenarioA.position = coorLast;
 player.transform.position = coorLast;
 player.gameObject.active = true;
 playerScript.coins = 0;

}

public virtual void NoRevive()
{
	tempTime+=0.5f;
}

}
