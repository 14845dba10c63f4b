/*
 * On entering a boolcollider_D trigger, sets d and turns this object's own collider into a
 * trigger, so later contacts pass through it.
 */
using UnityEngine;
[System.Serializable]
public class quebrarbola : MonoBehaviour {
   public bool d;

	public virtual void Start () {
	}
	
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter2D (Collider2D outro){
	  if(outro.gameObject.tag == "boolcollider_D"){
	    d = true;
	    GetComponent<Collider2D> ().isTrigger = true;
	  }
	  
	}
}
