/*
 * On release, resets the click layer to 0 and posts a Launch click event to main_on_event. The
 * event's parameter is the ButtonName set on this instance, so one handler can tell the buttons
 * apart.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class BecomeStrong_GotoBtn_Click : MonoBehaviour
{
	public string ButtonName;

	public BecomeStrong_GotoBtn_Click()
	{
	}

	public virtual void on_release()
	{
		ClickLayer.NowClickLayer = 0;
		DynamicObject obj = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "BecomeStrong");
		Reflect.setField(obj, "EventFrom", "UIBecomeStrong");
		Reflect.setField(obj, "EventThingsName", "Launch");
		Reflect.setField(obj, "EventParam", ButtonName);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}
}
