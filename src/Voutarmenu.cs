/*
 * Requests destruction of its own GameObject, with a five-second delay, on every Update.
 */
using UnityEngine;

[System.Serializable]
public class Voutarmenu : MonoBehaviour {
	
public virtual void Start () {
	
}
	
	
public virtual void Update () {
		Destroy(gameObject,5);
}
}
