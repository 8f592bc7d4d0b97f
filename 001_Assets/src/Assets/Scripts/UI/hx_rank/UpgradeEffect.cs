/*
 * Destroys itself and the objects named shine_joey1 and shine_joey2 timeOut seconds after waking,
 * which is 2 seconds unless the value is changed.
 */
using System;
using UnityEngine;

[Serializable]
public class UpgradeEffect : MonoBehaviour
{
	public float timeOut;

	public UpgradeEffect()
	{
		this.timeOut = 2;
	}

	public virtual void Awake()
	{
		this.Invoke("DestroyNow", this.timeOut);
	}

	public virtual void DestroyNow()
	{
		GameObject.DestroyObject(GameObject.Find("shine_joey2"));
		GameObject.DestroyObject(GameObject.Find("shine_joey1"));
		GameObject.DestroyObject(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
