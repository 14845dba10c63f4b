/*
 * While the static heroi.ligarcamera flag is set, moves the camera up by speed units per second in
 * FixedUpdate; Start sets speed to 3.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour {
public float velocidade;

public float speed;

public float sped;


public Rigidbody2D rb;

public virtual void Start () {
	sped = 1;
	speed =3;
}

public virtual void Update () {
	
		if(heroi.ligarcamera == true)
		{
			
		}
	}
	
	public  void FixedUpdate () {
		
		if(heroi.ligarcamera == true)
		{
        transform.Translate(0,speed*Time.deltaTime,0);	
        }		
	}

  public virtual void tocar () {
}
}
