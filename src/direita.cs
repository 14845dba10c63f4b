/*
 * A left click on this collider sets honestidade, zeroes the body's velocity, pushes it up by
 * forcacima and right by lado, and sets heroi.ligarcamera.
 */
using UnityEngine;

[System.Serializable]
public class direita : MonoBehaviour {
public bool honestidade = false;
public float forcacima;
public float lado;
public Rigidbody2D rb;



public virtual void OnMouseDown () {
    if(Input.GetMouseButtonDown(0))
    {
      honestidade = true;
      rb.velocity = Vector2.zero;
      rb.AddForce(new Vector2(0,1)*forcacima);
      rb.velocity = Vector2.zero;
      rb.AddForce(new Vector2(1,0)*lado);    
      heroi.ligarcamera = true;
      }
}
}
