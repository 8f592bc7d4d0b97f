/*
 * Plays the popup's show or hide animation on an on_ShowCloseBuyWindow notification and switches
 * ClickLayer.NowClickLayer between 2 and 1. Hide waits for the length of the component's default
 * animation clip, then restores layer 1 and destroys the parent object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GatherBuyHero_ShowClose : MonoBehaviour
{
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_ShowCloseBuyWindow");
	}

	public virtual IEnumerator on_ShowCloseBuyWindow(Notification e)
	{
		object obj = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(obj, "Show"))
		{
			ClickLayer.NowClickLayer = 2;
			animation.Play("Windows_Show");
		}
		else if (RuntimeServices.EqualityOperator(obj, "Hide"))
		{
			animation.Play("Windows_Hide");
			yield return new WaitForSeconds(animation.clip.length);
			ClickLayer.NowClickLayer = 1;
			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
