/*
 * On release, posts "main_on_event" with a click event from UIGangEscort, thing name "Join" and a
 * null parameter, for any listener on the default NotificationCenter.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Escort_Enter_Btn : MonoBehaviour
{
	public virtual void on_release()
	{
		DynamicObject obj = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "TongPanel");
		Reflect.setField(obj, "EventFrom", "UIGangEscort");
		Reflect.setField(obj, "EventThingsName", "Join");
		Reflect.setField(obj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main()
	{
	}

	public Tong_Escort_Enter_Btn() { }
}
