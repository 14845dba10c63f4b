/*
 * Mirror of paredemovelDonw: down for four seconds, then up for four, in a repeating eight-second
 * loop.
 */
using System;
using UnityEngine;

[Serializable]
public class paredemovelup : MonoBehaviour
{
    public float Tempo;
    /// <summary>
    /// With a fixed step of 0.02 s, Start gives 100 × 0.02 = 2 units per second.
    /// </summary>
    public float Velocidade;

    public virtual void Start()
    {
        this.Tempo = 0f;
        // Speed is fixed from the physics step, as in paredemovelDonw.
        this.Velocidade = 100f * Time.fixedDeltaTime;
    }

    public virtual void Update()
    {
		this.Tempo += Time.deltaTime;
		
		Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
        velocity.y = 0;
        GetComponent<Rigidbody2D>().velocity = velocity;
		
        // Below 4 it moves down and above 4 it moves up; at exactly 4, y stays 0 from the clearing
        // above.
        if(Tempo < 4){
        velocity.y = -this.Velocidade;
        GetComponent<Rigidbody2D>().velocity = velocity;
		}
        if (this.Tempo > 4f)
        {
        velocity.y = this.Velocidade;
        GetComponent<Rigidbody2D>().velocity = velocity;
		}
        if (Tempo > 8)
        {
           Tempo =0;
        }
    }
}
