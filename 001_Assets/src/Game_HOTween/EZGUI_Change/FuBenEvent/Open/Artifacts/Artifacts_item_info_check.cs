/*
 * On release, posts a Market "CheckInfo" click through "main_on_event" that carries ItemId;
 * Artifacts_Init sets ItemId to one of two item ids depending on the phase.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Artifacts_item_info_check : MonoBehaviour
{
	public object ItemId = null;

	public virtual void on_release() 
	{
		haxe.lang.DynamicObject supley = new haxe.lang.DynamicObject();
		Reflect.setField(supley,"EventType","click");
		Reflect.setField(supley,"EventNode","Market");
		Reflect.setField(supley,"EventFrom","UIMarket");
		Reflect.setField(supley,"EventThingsName","CheckInfo");
		Reflect.setField(supley,"EventParam",ItemId);
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",supley);
	}

	public virtual void Main() 
	{
	}
}
