/*
 * When its trigger meets a tubo-tagged collider, spawns bquebrada at this position and rotation
 * and then deactivates this object.
 */
using UnityEngine;

[System.Serializable]
public class diamantequ : MonoBehaviour {
	public GameObject bquebrada;
	
public virtual void Start () {
	
}

public virtual void Update () {

}

public void OnTriggerEnter2D(Collider2D outro){
	if(outro.gameObject.tag =="tubo"){
		Instantiate (this.bquebrada, transform.position, transform.rotation);
		gameObject.active = false;
}
}
}
