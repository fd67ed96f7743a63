/*
 * Each frame snaps this object onto targetTransform's position and, when faceForward is set, also
 * copies its forward direction.
 */
using System;

[Serializable]
public class FollowTransform : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform targetTransform;
	
	public bool faceForward;
	
	private UnityEngine.Transform thisTransform;
	
	public virtual void Start()
	{
		this.thisTransform = base.transform;
	}
	
	public virtual void Update()
	{
		this.thisTransform.position = this.targetTransform.position;
		if (this.faceForward)
		{
			this.thisTransform.forward = this.targetTransform.forward;
		}
	}
}
