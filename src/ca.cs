using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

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
                // Scaling by deltaTime keeps the climb at 2.7 world units per second whatever the
                // frame rate.
                float v = camer.position.y + 2.7f*UnityEngine.Time.deltaTime;
                // Vector3 is a struct, so the copy is edited and assigned back.
                Vector3 vector = camer.position;
                vector.y = v;
                camer.position = vector;
            }
            // Not an else: when both heroi.ligarcamera and toque.ligarcamera are on, the camera
            // rises twice per frame, 5.4 units per second.
            if (toque.ligarcamera)
            {
                float v2 = camer.position.y + 2.7f*UnityEngine.Time.deltaTime;
                Vector3 vector2 = camer.position;
                vector2.y = v2;
                camer.position = vector2;
            }
        }
    }
    
    public virtual void FixedUpdate()
    {
    }
    
    public virtual void Main()
    {
    }
}
