using UnityEngine;

[System.Serializable]
public class PauseAlternativo : MonoBehaviour {
	 [System.NonSerialized]
	public static bool cpause;
	
public virtual void Start () {
	 // The true value means the game is running; the static flag is shared by every instance.
	 cpause = true;
}
	
	
public virtual void Update () {

}

public virtual void OnGUI()
{
	// The full-screen box only draws while paused.
	if(!cpause)
	 GUI.Box (new Rect (0, 0,Screen.width, Screen.height), string.Empty); //It prevents player from touching obstacles while game is paused
}

public virtual void OnMouseDown () {
    if(cpause)
	{
	  // Freezes scaled time; whoever resumes must set timeScale back and reset cpause.
	  Time.timeScale = 0;
      cpause = false;
	}
}
}
