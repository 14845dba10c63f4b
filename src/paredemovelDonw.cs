using System;
using UnityEngine;

[Serializable]
public class paredemovelDonw : MonoBehaviour
{
    public float Tempo;
    public float Velocidade;

    public paredemovelDonw()
    {
    }

    public virtual void Start()
    {
        this.Tempo = 0f;
        // Uses the fixed physics step, so speed does not depend on the first frame's length.
        this.Velocidade = 100f * Time.fixedDeltaTime;
    }

    public virtual void Update()
    {
		this.Tempo += Time.deltaTime;
	
		Vector2 velocity = ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity;
        velocity.y = (float) 0;
        ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity = velocity;
		
        // Moves up for the first 4 seconds, then down until 8, then the cycle restarts.
        if(Tempo < 4){
		  Vector2 velocity2 = ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity;
        velocity2.y = (float) this.Velocidade;
        ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity = velocity2;
		}
        // At exactly 4 neither branch runs, so y stays 0 for that frame.
        if (this.Tempo > 4f)
        {
		  Vector2 velocity3 = ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity;
        velocity3.y = (float) -this.Velocidade;
        ((Rigidbody2D) this.transform.GetComponent(typeof(Rigidbody2D))).velocity = velocity3;
		}
        if (Tempo > 8)
        {
            Tempo =0;
        }
    }
}
