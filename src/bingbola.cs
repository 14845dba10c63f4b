/*
 * On hitting an object tagged tubo, sets the body's vertical velocity to vel and keeps its
 * horizontal speed, so it bounces.
 */
using UnityEngine;

[System.Serializable]
public class bingbola : MonoBehaviour {
	public float vel;
	
public virtual void Start () {
	
}

public virtual void Update () {
	
}

public void OnCollisionEnter2D(Collision2D outro)
{
	if(outro.gameObject.tag =="tubo")
	{
		transform.GetComponent<Rigidbody2D>().velocity = new Vector2(transform.GetComponent<Rigidbody2D>().velocity.x,vel);
	}
}
}
