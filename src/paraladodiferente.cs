/*
 * Slides the object along its local x axis only while the object named a is within 4 units.
 */
using System;
using UnityEngine;

[Serializable]
public class paraladodiferente : MonoBehaviour
{
    public float velocidade;
    public float Tempo;
    public Transform player;

    public virtual void FixedUpdate()
    {
        if (Vector2.Distance(this.transform.position, this.player.position) < 4)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so velocidade is in units
            // per second.
            this.transform.Translate(this.velocidade * Time.deltaTime, 0f, 0f);
        }
    }

    public virtual void Start()
    {
        this.player = GameObject.Find("a").transform;
    }

    public virtual void Update()
    {
    }
}
