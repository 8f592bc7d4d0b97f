/*
 * Shows or hides the explain window on "on_HxFireFightingExplainShowClose" notifications, chosen
 * by the EventThingsName field of the data. Show sets the click layer to 2 and plays Windows_Show.
 * Hide plays Windows_Hide, waits for the clip length, then sets the layer to 1 and destroys this
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class FireFighting_Explain_ShowCloseWin : MonoBehaviour
{
	public FireFighting_Explain_ShowCloseWin()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxFireFightingExplainShowClose");
	}

	public virtual IEnumerator on_HxFireFightingExplainShowClose(Notification e)
	{
		object reciveEvent = Reflect.@field(e.data, "EventThingsName");
		// Any value other than Show or Hide is ignored.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(reciveEvent, "Show"))
		{
			ClickLayer.NowClickLayer = 2;
			this.animation.Play("Windows_Show");
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(reciveEvent, "Hide"))
		{
			this.animation.Play("Windows_Hide");
			yield return new WaitForSeconds(this.animation.clip.length);
			ClickLayer.NowClickLayer = 1;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
		return;
	}
}
