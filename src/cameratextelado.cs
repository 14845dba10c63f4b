using UnityEngine;

[System.Serializable]
public class cameratextelado : MonoBehaviour {
	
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
		
		// Matches came: leftward drift plus the shared vertical speed.
		transform.Translate (-velocidadex*Time.deltaTime,velocidadey*Time.deltaTime, 0);
		
		
	}
}
