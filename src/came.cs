using UnityEngine;

[System.Serializable]
public class came : MonoBehaviour {

public 	Transform colidir;

public 	Transform colidir2;

public 	bool texte;

public int speed = 1;

public float velocidade;


[System.NonSerialized]
public static int velocidadey;

[System.NonSerialized]
public static float velocidadex = 2.6f;



public virtual void Start () {
	velocidade = 10;
	
}



public virtual void Update () {
	
	
}



//Esta Função é chamada a cada passo da física, 
//é recomendada para esta aplicação, que usa a Rigidbody2D

public virtual void FixedUpdate () {

      // Drifts left and by velocidadey vertically; 0 by default, so only horizontal motion until
      // changed.
      transform.Translate (-velocidadex*Time.deltaTime,velocidadey*Time.deltaTime, 0);
 

}
}
