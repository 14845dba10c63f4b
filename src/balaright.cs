/*
 * Pushes its body rightwards each frame with force lado scaled by the frame time.
 */
using UnityEngine;

[System.Serializable]
public class balaright : MonoBehaviour {
	public float lado;
	
public virtual void Start () {
	
}

public virtual void Update () {
GetComponent<Rigidbody2D>().AddForce((Vector2.right)*lado*Time.deltaTime);
}
}
