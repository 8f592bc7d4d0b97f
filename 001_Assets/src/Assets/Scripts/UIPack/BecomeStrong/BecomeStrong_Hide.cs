/*
 * On release, posts a BecomeStrong Hide click event with a null parameter to main_on_event. Unlike
 * the launch button, it leaves the click layer unchanged.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class BecomeStrong_Hide : MonoBehaviour
{
	public BecomeStrong_Hide()
	{
	}

	public virtual void on_release()
	{
		DynamicObject obj = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "BecomeStrong");
		Reflect.setField(obj, "EventFrom", "UIBecomeStrong");
		Reflect.setField(obj, "EventThingsName", "Hide");
		Reflect.setField(obj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}
}
