using UnityEngine;

[System.Serializable]
public class @bool : MonoBehaviour {
	
/// <summary>
/// Up impulse; after the gravity flip movimentarbaixo applies it downward.
/// </summary>
public int forcacima = 400;
	
public int lado = 110;
	
public Transform mudargravidade; //Varivael em que receberar o transform(player para mudar a gravidade)

public int pontos;

public virtual void Start () {
	
}

public bool cima = false; //Ao Transforma em público ele aparecesse na janela do inspector da unity 


public  void Update () 
{
	movimentar();//Chama a função
	
	movimentarbaixo(); //Chama ela também 
	
	// Within 4 units of mudargravidade gravity inverts and the controls switch to the downward
	// hop.
	if(Vector2.Distance(transform.position,mudargravidade.transform.position)<=4)
	{
		this.cima = true;
		transform.GetComponent<Rigidbody2D>().gravityScale = -1.5f;//chega na distancia determinada e troca a gravidade
		// Set every frame while in range, not just once.
		forcacima = 400;
		lado = 110;
	}
}



public  void movimentar()
{
	if(this.cima == false)
	{
   if(Input.GetKeyDown(KeyCode.Space))
	{
	// Clearing velocity before each force makes every hop the same size whatever the prior motion.
	GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    GetComponent<Rigidbody2D>().AddForce(new Vector2(0,1)*forcacima);
	// This second reset runs before physics uses the first force, so both forces still apply
	// together.
	GetComponent<Rigidbody2D>().velocity = Vector2.zero;
	GetComponent<Rigidbody2D>().AddForce(new Vector2(1,0)*lado);

	}
}
}

public virtual void FixedUpdate () {
}
	

/// <summary>
/// Each "pontos" trigger adds one point and removes the pickup, so it can't count twice.
/// </summary>
public virtual void OnTriggerEnter2D(Collider2D outro) {
	if(outro.gameObject.tag == "pontos") {
			this.pontos++;
			Destroy(outro.gameObject);
		}
		
}



public  void movimentarbaixo()
{
	// Same hop as movimentar, used only after the gravity flip.
	if(this.cima == true)
	{
   if(Input.GetKeyDown(KeyCode.Space))
	{
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    GetComponent<Rigidbody2D>().AddForce(new Vector2(0,-1)*forcacima);
	GetComponent<Rigidbody2D>().velocity = Vector2.zero;
	GetComponent<Rigidbody2D>().AddForce(new Vector2(1,0)*lado);
	
	}
}

}
}
