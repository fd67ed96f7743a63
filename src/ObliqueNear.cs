using UnityEngine;

public class ObliqueNear : MonoBehaviour {

    // Modifies the near plane of the camera frustum to match the clip plane given by "plane".
    
    // CalculateObliqueMatrix begins with the original projection matrix and modifies it
    // accordingly.
    public Transform plane;

    Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
    {
        // q is the frustum corner opposite the clip plane. Scaling the plane by 2/dot(plane, q)
        // puts that corner on the far plane, so depth keeps its range.
        Vector4 q = projection.inverse * new Vector4 (Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
		Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
		// third row = clip plane - fourth row
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];
		
		return projection;
    }
	
	// Tilted near plane frustum.
	// Done before the camera culls its layers for the frame, so the new frustum is used for culling
	// objects.
    void OnPreCull () { 
        Matrix4x4 proj = camera.projectionMatrix;
        Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
        Vector3 pos = worldToCamera.MultiplyPoint (plane.position);
        // The plane faces world down through plane.position. It is built in camera space, where
        // the projection works, with w = -dot(normal, point).
        Vector3 norm = worldToCamera.MultiplyVector (-Vector3.up).normalized;
        Vector4 planeEq = norm;
        planeEq.w = -Vector3.Dot (norm, pos);
        this.camera.projectionMatrix = CalculateObliqueMatrix (proj, planeEq);
    }
}
