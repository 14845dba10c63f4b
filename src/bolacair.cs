/*
 * Sets the body's gravityScale to valor on every frame that the heroi-tagged object found at Start
 * is nearer than distancia.
 */
using UnityEngine;

[System.Serializable]
public class bolacair : MonoBehaviour {
	public Rigidbody2D rb;
	public Transform player;
	public float valor;
	public float distancia;
	
public virtual void Start () {
	player = GameObject.FindGameObjectsWithTag("heroi")[0].transform;
}

public virtual void Update () {
	if(Vector2.Distance(transform.position,player.transform.position)<distancia)
  {
	rb.gravityScale = valor;	 
		}
}
}
