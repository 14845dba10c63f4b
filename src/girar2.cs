/*
 * Spins about z at girar degrees per second, but only while the object named player is within
 * seven units.
 */
using UnityEngine;

[System.Serializable]
public class girar2 : MonoBehaviour {
public float girar;

public Transform player;

public virtual void Start () {
player = GameObject.Find("player").transform;
}

public virtual void Update () {
if(Vector3.Distance(transform.position, (player.position))<7)
transform.Rotate(0,0,girar*Time.deltaTime);
}

}
