using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour {
	public Transform plane;

// Targets a specific camera to have its projection matrix modified.
public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane) {
	// The corner of the clip-space frustum opposite the plane is picked from the signs of the
	// plane's x and y, with z and w at 1.
	var clipPlaneCameraSpace = new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
	var q = projection.inverse * clipPlaneCameraSpace; //transform clip-space corner point to camera space
	// Scaling makes the plane's dot product with that corner equal 2, so the new far corner stays
	// in range.
	var c = clipPlane * (2.0f / (Vector4.Dot (clipPlane, q)));//scaled plane vector as clip plane
	
	// Rewrites the third row so the near plane becomes the given plane: row 3 = c minus row 4.
	projection[2] = c.x - projection[3];
	projection[6] = c.y - projection[7];
	projection[10] = c.z - projection[11];
	projection[14] = c.w - projection[15];
	return projection;
}

/// <summary>
/// Runs before each cull, so the oblique near plane is rebuilt from the current camera pose every
/// frame.
/// </summary>
public virtual void OnPreCull() {
	var projection = GetComponent<Camera>().projectionMatrix;
	var worldToCameraMatrix = GetComponent<Camera>().worldToCameraMatrix;
	var pos = worldToCameraMatrix.MultiplyPoint(plane.position);
	// The plane faces down in world space, so geometry below the plane's height is clipped.
	var normal = worldToCameraMatrix.MultiplyVector(-Vector3.up);
	normal.Normalize();
		
	// The w term puts the plane through plane.position: d = -dot(n, p).
	var clipPlane = new Vector4(normal.x, normal.y, normal.z, - Vector3.Dot(normal, pos));
	GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix (projection, clipPlane);
}
}
