/*
 * Spins the player body about z by an amount proportional to its horizontal velocity each frame,
 * so moving right turns it clockwise; with isLimited set, clamps the rotation to plus or minus
 * limit.
 */
using UnityEngine;

[System.Serializable]
public class GiroSkin : MonoBehaviour {
	public bool isLimited = false;
	public float limit; //limit angel to rotate
	public float speed;
	public Rigidbody2D rbPlayer;
	
public virtual void Start () {
}

public virtual void Update () {
	rbPlayer.transform.Rotate(0,0,-(rbPlayer.velocity.x*speed));
	if(isLimited)
	{
		// limit is compared with the raw quaternion z, which is the sine of half the angle; for
		// example limit 0.5 is about 60 degrees.
		if(rbPlayer.transform.rotation.z > limit)
		{
			rbPlayer.transform.rotation = new Quaternion(rbPlayer.transform.rotation.x,rbPlayer.transform.rotation.y,limit,rbPlayer.transform.rotation.w);
		}
		
		if(rbPlayer.transform.rotation.z < -limit)
		{
			rbPlayer.transform.rotation = new Quaternion(rbPlayer.transform.rotation.x,rbPlayer.transform.rotation.y,-limit,rbPlayer.transform.rotation.w);
		}
	}

}
}
