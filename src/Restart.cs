/*
 * Reloads the up scene on a left click on this collider, or when RestartGame is called from a
 * button.
 */
using UnityEngine;

[System.Serializable]
public class Restart : MonoBehaviour {
	
public virtual void Start () {
	
}
	
	
public virtual void Update () {

}
	
public virtual void OnMouseDown () {
    if(Input.GetMouseButtonDown(0))
	Application.LoadLevel("up");
}

public virtual void RestartGame()
{
		Application.LoadLevel("up");
}
}
