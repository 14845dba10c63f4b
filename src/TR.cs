using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TR : MonoBehaviour {
	public GameObject offvolume;
	public GameObject onvolume;
	public Slider slideMusica;
	public Slider slideEfeito;
	 float volumeMusica;
	 float volumeEfeito;	
	 [System.NonSerialized]
	public static bool ligar; //Liga e desliga o som atráves de true e false
	
public virtual void Start () {
	  // A saved "musica" of 1 means sound on, which maps to ligar false; a missing key reads 0 and
	  // counts as off.
	  if(PlayerPrefs.GetInt("musica") == 1)
		ligar = false;
		else
		ligar = true;
	
	  //Slide todo o valor dos volumes ajustando os mesmos
	  slideMusica.value = (PlayerPrefs.GetFloat("volumeMusica"));
	  slideEfeito.value = (PlayerPrefs.GetFloat("volumeEfeito"));
	 
}

public virtual void Update () {

	// Volumes are written to PlayerPrefs every frame, so slider moves persist without a save
	// button.
	volumeMusica = slideMusica.value;
	volumeEfeito = slideEfeito.value;
	PlayerPrefs.SetFloat("volumeMusica",volumeMusica);
	PlayerPrefs.SetFloat("volumeEfeito",volumeEfeito);
	
	//Vai dizer se o som está ligado ou desligado(Através do true e false)
	if(ligar == true)
	{
		offvolume.active = true;
		onvolume.active = false;
		
	}if(ligar == false)
	{
		onvolume.active = true;
		offvolume.active = false;
	
	}
}

/// <summary>
/// Turning sound off zeroes both volumes and the sliders together so they stay in step.
/// </summary>
public virtual void clicOn()
{
	ligar =true;
	PlayerPrefs.SetInt("musica",0);
	PlayerPrefs.SetFloat("volumeMusica",0);//Configura o volume da música como 0
	PlayerPrefs.SetFloat("volumeEfeito",0); //Configura o volume do efeito como 0
	slideMusica.value = 0;
	slideEfeito.value = 0;
}
/// <summary>
/// Turning sound on restores fixed volumes, 0.7 for music and 0.45 for effects, not earlier values.
/// </summary>
public virtual void clicOff()
{
	ligar = false;
	PlayerPrefs.SetInt("musica",1);
	PlayerPrefs.SetFloat("volumeMusica",0.7f);//Configura o volume da música como 0.7
	PlayerPrefs.SetFloat("volumeEfeito",0.45f);//Configura o volume do efeito como 0.45
    slideMusica.value = 0.7f;
	slideEfeito.value = 0.45f;
}
}
