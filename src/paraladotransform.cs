/*
 * Moves the object along its local x axis at velocidade units per second, without physics.
 */
using System;
using UnityEngine;

[Serializable]
public class paraladotransform : MonoBehaviour
{
    public float velocidade;
    public float Tempo;

    public virtual void FixedUpdate()
    {
        this.transform.Translate(this.velocidade * Time.deltaTime, 0f, 0f);
    }

    public virtual void OnTriggerEnter2D(Collider2D outro)
    {
        if (outro.gameObject.tag == "colisor")
        {
            // Negating keeps the speed's size, so two colisor triggers make the object patrol
            // between them.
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
