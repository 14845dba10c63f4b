/*
 * Destroys its own GameObject whenever something calls AutoDestroy.
 */
using UnityEngine;

[System.Serializable]
public class DestroyThis : MonoBehaviour {

public virtual void AutoDestroy()
{
	 Destroy(gameObject);
}
}
