/*
 * Moves and turns its object every frame. Local z is eased toward one unit ahead, so the object
 * keeps creeping forward. Yaw is eased toward the accelerometer x reading, then turned a further 1
 * degree around world up.
 */
using System;

[Serializable]
public class FirstPersonControl : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	
	public float smoothTime;
	
	private UnityEngine.Transform thisTransform;
	
	private UnityEngine.Vector2 velocity;
	
	public FirstPersonControl()
	{
		this.smoothTime = 0.3f;
	}
	
	public virtual void Start()
	{
		this.thisTransform = base.transform;
	}
	
	public virtual void Update()
	{
		// velocity.y carries the damping state for z, and velocity.x carries it for yaw.
		float newZ = UnityEngine.Mathf.SmoothDamp(this.thisTransform.localPosition.z, this.thisTransform.localPosition.z + 1, ref this.velocity.y, this.smoothTime);
		UnityEngine.Vector3 localPosition = this.thisTransform.localPosition;
		localPosition.z = newZ;
		this.thisTransform.localPosition = localPosition;
		float newYaw = UnityEngine.Mathf.SmoothDamp(this.thisTransform.eulerAngles.y, UnityEngine.Input.acceleration.x, ref this.velocity.x, this.smoothTime);
		UnityEngine.Vector3 eulerAngles = this.thisTransform.eulerAngles;
		eulerAngles.y = newYaw;
		this.thisTransform.eulerAngles = eulerAngles;
		base.transform.Rotate(0f, 1f, 0f, UnityEngine.Space.World);
	}
}
