/*
 * Destroys this object once it is more than 60 units from the GameObject named a, which is found
 * at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class respaw2 : MonoBehaviour
{
    public Transform player;

    public virtual void Start()
    {
		player = GameObject.Find("a").transform;
    }

    public virtual void Update()
    {
        if (Vector2.Distance(this.transform.position, this.player.position) > 60)
        {
            Destroy(gameObject);
        }
    }
}
