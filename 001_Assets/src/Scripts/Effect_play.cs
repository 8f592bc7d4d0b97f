/*
 * Listens for the on_setPeople_Property_right notification. When its EventThingsName is
 * ShowEffect, it instantiates one effect prefab: successT when EventParam equals 0, failureT for
 * any other value.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class Effect_play : MonoBehaviour
{
	public Transform successT;

	public Transform failureT;

	private Transform EffectObj;

	public Effect_play()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_setPeople_Property_right");
	}

	public virtual void on_setPeople_Property_right(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "ShowEffect"))
		{
			// Only the first ShowEffect creates an effect. While EffectObj still refers to a live
			// instance, later notifications are ignored, whatever their EventParam.
			if (this.EffectObj != null)
			{
				return;
			}
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventParam"), 0))
			{
				Transform successPrefab = this.successT;
				this.EffectObj = (Transform)UnityEngine.Object.Instantiate(successPrefab);
			}
			else
			{
				Transform failurePrefab = this.failureT;
				this.EffectObj = (Transform)UnityEngine.Object.Instantiate(failurePrefab);
			}
		}
	}

	public virtual void Main()
	{
	}
}
