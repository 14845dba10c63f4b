using UnityEngine;
[System.Serializable]
public class plata_cair : MonoBehaviour {
 public Transform player;
 public float distancia;
 public float valorg;
 public Rigidbody2D rb;
	// Use this for initialization
	public virtual void Start () {
	 player = GameObject.Find("player").transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	 // Once the player is within distancia, gravity is switched on, so the platform starts to
	 // fall.
	 if(Vector2.Distance(transform.position, player.transform.position)<distancia){
	   rb.gravityScale  = valorg;
	 }
	}
}
