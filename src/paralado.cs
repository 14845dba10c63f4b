/*
 * Drives a Rigidbody2D sideways at a constant speed and reverses it on entering a trigger tagged
 * colisor.
 */
using System;
using UnityEngine;

[Serializable]
public class paralado : MonoBehaviour
{
    public float velocidade;
    public float Tempo;

    public virtual void FixedUpdate()
    {
		// Only x is overwritten each physics step, so gravity still drives y.
		Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
        velocity.x = this.velocidade;
        GetComponent<Rigidbody2D>().velocity = velocity;
    }

    public virtual void OnTriggerEnter2D(Collider2D outro)
    {
        if (outro.gameObject.tag == "colisor")
        {
            this.velocidade *= -1;
        }
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
