/*
 * Slides along local x at velocidade units per second and reverses direction on any collision
 * except with Coin-tagged objects.
 */
using UnityEngine;

[System.Serializable]
public class bolarebate : MonoBehaviour {
	public float velocidade;
	
public virtual void Start () {
	
}

public virtual void Update () {
transform.Translate(velocidade *Time.deltaTime, 0,0);
}

public void OnCollisionEnter2D(Collision2D outro)
{
	if(outro.gameObject.tag =="Coin")
	return;
	if(outro.gameObject)
	velocidade= velocidade*-1;
}
}
