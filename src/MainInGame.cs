using UnityEngine;

[System.Serializable]
public class MainInGame : MonoBehaviour {
	/// <summary>
	/// The app store's record of purchases; heroi asks it whether double_coins was bought.
	/// </summary>
	public PlayerData PlayerData = new PlayerData();
}
