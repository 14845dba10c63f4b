/*
 * Spins the object clockwise at girar degrees per second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class pontos : MonoBehaviour {
	public int girar = 70;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		transform.Rotate(0,0,-girar*Time.deltaTime);
	}
}
