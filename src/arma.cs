/*
 * Fires once: on the first frame the heroi-tagged object is nearer than distancia, it spawns a
 * copy of bala at this transform, and numero becomes 1 so no more shots follow.
 */
using UnityEngine;

[System.Serializable]
public class arma : MonoBehaviour {
	public Transform player;
	public GameObject bala;
	public float distancia;
	public int numero;
	
public virtual void Start () {
	numero = 0;
	player = GameObject.FindGameObjectsWithTag("heroi")[0].transform;
}

public virtual void Update () {
	if(Vector2.Distance(transform.position,player.transform.position)<distancia)
	{
		if(numero ==0)
		{
		numero = numero+1;
		Instantiate (this.bala, transform.position, transform.rotation);	
		}
		
    }
	


}
}
