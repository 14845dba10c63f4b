/*
 * Moves the assigned camera transform upward each frame while the game is not over, whenever
 * either of two static flags is set.
 */
using System;
using UnityEngine;

[Serializable]
public class ca : MonoBehaviour
{
    public Transform camer;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (!heroi.gameover)
        {
            if (heroi.ligarcamera)
            {
                Vector3 posicao = camer.position;
                // Scaling by Time.deltaTime makes the rise 2.7 units per second, whatever the
                // frame rate.
                posicao.y += 2.7f*Time.deltaTime;
                camer.position = posicao;
            }
            // This check is separate from the first, so when both flags are set the camera climbs
            // 5.4 units per second.
            if (toque.ligarcamera)
            {
                Vector3 posicao = camer.position;
                posicao.y += 2.7f*Time.deltaTime;
                camer.position = posicao;
            }
        }
    }
    
    public virtual void FixedUpdate()
    {
    }
}
