/*
 * While the object tagged heroi is closer than distancia, sets the body's horizontal velocity to
 * velecidade each frame and keeps its vertical velocity.
 */
using UnityEngine;

[System.Serializable]
public class Bolalado_grande : MonoBehaviour {
	public Rigidbody2D rb;
	public Transform player;
	public float velecidade;
	public float distancia;
	
public virtual void Start () {
	player = GameObject.FindGameObjectsWithTag("heroi")[0].transform;
}

public virtual void Update () {
	if (Vector2.Distance(transform.position,player.transform.position)<distancia)
  {
	  rb.velocity =new Vector2(velecidade , rb.velocity.y);	
		}
}
}
