/*
 * Touch version of heroi's jump: a new touch on the right half pushes the body up and right, and
 * one on the left half pushes it up and left. Only the first two touches are read, and only while
 * pausa.cpause is true. ligarcamera here is toque's own static field, separate from heroi's.
 */
using System;
using UnityEngine;

[Serializable]
public class toque : MonoBehaviour
{
    public Vector2 p;
    public bool direita;
    public float forcacima;
    public float lado;
    public static bool ligarcamera;
    public bool esquerda;
    public Touch touch;
    public TouchPhase phase;
    public int nbTouches;
    public int i;
    private float meioDaTela;
    private float alturaMaximaToque;
    private float tempTime;

    public virtual void GoBackground()
    {
        PlayerPrefs.SetInt("goBG", 1);
    }

    public virtual void Start()
    {
	 ligarcamera = false;
	 meioDaTela = Screen.width/2;
	 // Touches in the top fifth of the screen are ignored: on a screen 1000 pixels high, the limit
	 // is 800.
	 alturaMaximaToque =  Screen.height - Screen.height *0.2f;
	}

	
	public virtual void Update () {
	    //Contando TOUCH NA TELA
	     nbTouches = Input.touchCount;
		if(nbTouches > 0)
	    {
		  for(i = 0;i < 2 && i < nbTouches;i++){
	        //PEGA TOQUE
	        touch = Input.GetTouch(i);
	        phase = touch.phase;
	        //SE TOCAR NA TELA
	        if(phase == TouchPhase.Began){
			  if(touch.position.y > alturaMaximaToque){
			     // return leaves Update entirely, so a second touch in the same frame is skipped
			     // too.
			     return;
			  }
				if(touch.position.x > meioDaTela){
			      if(pausa.cpause ){
			        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			        GetComponent<Rigidbody2D>().AddForce(new Vector2(0,1)*forcacima);
			        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			        GetComponent<Rigidbody2D>().AddForce(new Vector2(1,0)*lado);
			        ligarcamera=true;
			        if(PlayerPrefs.GetInt("goBG")==0) GoBackground();
				  }
				  }
			    else {
				        // A touch exactly at the middle x matches neither side and does nothing.
				        if(touch.position.x < meioDaTela)
				        if(pausa.cpause ){
				          GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				          GetComponent<Rigidbody2D>().AddForce(new Vector2(0,1)*forcacima);
				          GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				          GetComponent<Rigidbody2D>().AddForce(new Vector2(1,0)*-lado);
				          ligarcamera=true;
				          if(PlayerPrefs.GetInt("goBG")==0) GoBackground();
				        }
			  }
			}
		  }
		}
	}
}
