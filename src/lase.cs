using UnityEngine;

[System.Serializable]
public class lase : MonoBehaviour {
	gameover check;
	
	
	
	// Use this for initialization
	public virtual void Start () {
	check = (gameover) FindObjectOfType(typeof(gameover));
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Records this spot as the last position passed, then removes itself so it is recorded once.
	/// </summary>
	public virtual void OnTriggerEnter2D (Collider2D outro){
		if(outro.gameObject.tag == "heroi"){
			  check.coorLast  = gameObject.transform.position;
			  Destroy(gameObject);
		}
			
		
	}
}
