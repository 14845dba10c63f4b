using UnityEngine;
[System.Serializable]
public class tirarmusica : MonoBehaviour{
	
	public AudioSource musicsound;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Read every frame so volume changes made elsewhere apply at once.
		musicsound.volume = PlayerPrefs.GetFloat("volumeMusica");
	}
}
