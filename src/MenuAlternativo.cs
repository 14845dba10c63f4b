/*
 * Loads the menuprincipal scene on a left click on this object's collider, or when
 * BtnMenuAlternativo is called from a button.
 */
using UnityEngine;

[System.Serializable]
public class MenuAlternativo : MonoBehaviour {

public virtual void Start () {
}

public virtual void Update () {
	
}

public virtual void OnMouseDown () {
    if(Input.GetMouseButtonDown(0))
	Application.LoadLevel("menuprincipal");
}

public virtual void BtnMenuAlternativo()
{
		Application.LoadLevel("menuprincipal");
}
}
