using UnityEngine;

[System.Serializable]
public class bala : MonoBehaviour {
	public float lado;
	
public virtual void Start () {
	
}

public virtual void Update () {
	// Multiplying a velocity by deltaTime makes speed depend on frame rate; lado must be large.
	GetComponent<Rigidbody2D>().velocity = new Vector2(lado*Time.deltaTime,GetComponent<Rigidbody2D>().velocity.y);
}
}
