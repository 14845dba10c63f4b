/*
 * When its trigger meets a colidir-tagged collider, sets the static cameratextelado vertical speed
 * to -1, so that camera moves downward.
 */
using UnityEngine;

[System.Serializable]
public class cameracolidir : MonoBehaviour {
	
public virtual void Start () {

}

public virtual void Update () {
	
}

public virtual void OnTriggerEnter2D(Collider2D outro) { 
	if(outro.gameObject.tag =="colidir")
	{
     cameratextelado.velocidadey = -1;
	}
}
}
