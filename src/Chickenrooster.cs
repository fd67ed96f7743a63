/*
 * Unity component whose Start callback is empty, so it adds no behavior of its own.
 */
using System;

[Serializable]
public class Chickenrooster : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
}
