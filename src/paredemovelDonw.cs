/*
 * Moves a Rigidbody2D up for four seconds and then down for four, over and over, by rewriting its
 * vertical velocity every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class paredemovelDonw : MonoBehaviour
{
    public float Tempo;
    public float Velocidade;

    public virtual void Start()
    {
        this.Tempo = 0f;
        // Uses the fixed physics step, so speed does not depend on the first frame's length.
        this.Velocidade = 100f * Time.fixedDeltaTime;
    }

    public virtual void Update()
    {
		this.Tempo += Time.deltaTime;
	
		Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
        // y is cleared first, so when Tempo is exactly 4 neither branch runs and the body holds
        // still for that frame.
        velocity.y = 0;
        GetComponent<Rigidbody2D>().velocity = velocity;
		
        if(Tempo < 4){
        velocity.y = this.Velocidade;
        GetComponent<Rigidbody2D>().velocity = velocity;
		}
        if (this.Tempo > 4f)
        {
        velocity.y = -this.Velocidade;
        GetComponent<Rigidbody2D>().velocity = velocity;
		}
        // The time past 8 is dropped on reset, so each cycle runs slightly longer than 8 seconds.
        if (Tempo > 8)
        {
            Tempo =0;
        }
    }
}
