using UnityEngine;

[System.Serializable]
public class bala : MonoBehaviour {
	public float lado;
	
public virtual void Start () {
	
}

public virtual void Update () {
	// Scaled by the fixed physics step, not the frame time, so the speed is the same at any frame rate; lado must be large.
	GetComponent<Rigidbody2D>().velocity = new Vector2(lado*Time.fixedDeltaTime,GetComponent<Rigidbody2D>().velocity.y);
}
}
