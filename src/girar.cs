/*
 * Rotates about z at b degrees per second, whatever the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class girar : MonoBehaviour {
	public float b;
	
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		transform.Rotate(0,0,b*Time.deltaTime);
	}
}
