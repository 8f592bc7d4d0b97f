/*
 * Destroys its own game object at once when timeOut seconds have passed after Awake.
 */
using System;
using UnityEngine;
[Serializable]
public class Strengthen_TimedObjectDestructor : MonoBehaviour
{
	public float timeOut = 1f;

	public virtual void Awake()
	{
		Invoke("DestroyNow", timeOut);
	}

	public virtual void DestroyNow()
	{
		UnityEngine.Object.DestroyImmediate(gameObject);
	}
}
