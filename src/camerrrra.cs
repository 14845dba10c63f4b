/*
 * Follows personagem vertically: each frame SmoothDamp eases the camera's y toward the target's y
 * over about suavisasao seconds, and x and z stay fixed.
 */
using UnityEngine;

[System.Serializable]
public class camerrrra : MonoBehaviour {

public 	Transform colidir;

public 	Transform colidir2;

public 	bool texte;

public float speed;

public float sped;


[System.NonSerialized]
public static int velocidadey;

[System.NonSerialized]
public static float velocidadex = 0.05f;

public Transform personagem;

public Vector2 velocidade;

public float suavisasao;

public virtual void Start () {
sped =-1.8f;
	speed = -0.6f;
}

public virtual void Update () {
	// velocidade.y has to keep its value between frames, because SmoothDamp reads and updates it
	// as the current speed.
	float posY = Mathf.SmoothDamp(transform.position.y, personagem.position.y, ref velocidade.y , suavisasao);
	transform.position = new Vector3(transform.position.x,posY,transform.position.z);
	
}

public virtual void FixedUpdate () {
	
}
}
