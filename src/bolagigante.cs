/*
 * Sets gravityScale to 2.4 once the assigned hero is within one unit, that distance included.
 */
using UnityEngine;

[System.Serializable]
public class bolagigante : MonoBehaviour {
	public Rigidbody2D rb;
	public Transform hero;
	
public virtual void Start () {
 

}

public virtual void Update () {
if (Vector2.Distance(hero.transform.position, transform.position) <=1) {rb.gravityScale = 2.4f;}	
}
}
