/*
 * Sound on/off toggle that shows one of two icons and stores the choice in PlayerPrefs: musica 1
 * with volumes 0.7 and 0.45, or musica 0 with both volumes at zero.
 */
using UnityEngine;

[System.Serializable]
public class TR2 : MonoBehaviour {
	public GameObject offvolume;
	public GameObject onvolume;
	public AudioSource music;
	
public virtual void Start () {
	// A missing musica key reads as 0, so the off icon shows.
	if(PlayerPrefs.GetInt("musica") == 1)
	{
		onvolume.active = true;
		offvolume.active = false;
	}
    else
	{
		offvolume.active = true;
		onvolume.active = false;
	}
}

public virtual void Update () {

}

public virtual void ClickOn()
{
	offvolume.active = true;
	onvolume.active = false;
	PlayerPrefs.SetInt("musica",0);
    PlayerPrefs.SetFloat("volumeMusica",0);
	PlayerPrefs.SetFloat("volumeEfeito",0);
}

public virtual void ClickOff()
{
	onvolume.active = true;
	offvolume.active = false;
	PlayerPrefs.SetInt("musica",1);
	PlayerPrefs.SetFloat("volumeMusica",0.7f);
	PlayerPrefs.SetFloat("volumeEfeito",0.45f);
}
}
