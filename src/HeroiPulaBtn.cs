/*
 * Forwards UI button presses to the hero script's left and right jump methods.
 */
using UnityEngine;

[System.Serializable]
public class HeroiPulaBtn : MonoBehaviour {
	public heroi player; 
	
public virtual void Start () {
}

public virtual void Update () {
	
}

public virtual void PulaE()
{
	player.PulaEsquerda();
}

public virtual void PulaD()
{
		player.PulaDireita();
}
}
