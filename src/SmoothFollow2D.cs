/*
 * Eases this object toward the target on X and Z with SmoothDamp and leaves Y alone; Start must
 * cache the transform before Update runs, and velocity keeps each axis's speed between frames so
 * the damping stays continuous.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	public float smoothTime;
	private Transform thisTransform;
	private Vector3 velocity;

	public SmoothFollow2D()
	{
		this.smoothTime = 0.3f;
	}

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
		Vector3 position = thisTransform.position;
		float smoothed = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		position.x = smoothed;
		thisTransform.position = position;
		smoothed = Mathf.SmoothDamp(thisTransform.position.z, target.position.z, ref velocity.z, smoothTime);
		position = thisTransform.position;
		position.z = smoothed;
		thisTransform.position = position;
	}
}
