/*
 * A component whose Start and Update are empty, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class desligarmusica : MonoBehaviour {
	

public virtual void Start () {

}

public virtual void Update () {

}
}
