/*
 * Draws one immediate-mode button that reloads the flappy2.0 scene.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {
	public float posx;
	public float posy;
	public float altura;
	public float largura;
	
	// Use this for initialization
	public virtual void Start () {
	 	altura = 50;
		largura = 100;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// posx is half the width minus largura, so on an 800-wide screen the 100-wide button spans
		// x 300 to 400.
		posx = Screen.width/2 - largura;
		posy = Screen.height/2 - altura;
	}
	
	public virtual void OnGUI() {
		if (GUI.Button (new Rect (posx,posy-250,largura,altura), "Recomeçar")) {
			
			Application.LoadLevel ("flappy2.0");
		}
	}
}
