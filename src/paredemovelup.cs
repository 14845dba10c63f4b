using System;
using UnityEngine;

[Serializable]
public class paredemovelup : MonoBehaviour
{
    public float Tempo;
    public float Velocidade;

    public paredemovelup()
    {
    }

    public virtual void Start()
    {
        this.Tempo = 0f;
        // Speed is fixed from the physics step, as in paredemovelDonw.
        this.Velocidade = 100f * Time.fixedDeltaTime;
    }

    public virtual void Update()
    {
		this.Tempo += Time.deltaTime;
		
		Vector2 velocity = ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity;
        velocity.y = (float) 0;
        ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity = velocity;
		
        // Mirror of paredemovelDonw: moves down for the first 4 seconds, then up until 8.
        if(Tempo < 4){
		  Vector2 velocity2 = ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity;
        velocity2.y = (float) -this.Velocidade;
        ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity = velocity2;
		}
        if (this.Tempo > 4f)
        {
		  Vector2 velocity3 = ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity;
        velocity3.y = (float) this.Velocidade;
        ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity = velocity3;
		}
        if (Tempo > 8)
        {
           Tempo =0;
        }
    }
}
