/*
 * Close button for the whole tong panel. It posts a Hide click event from UITongPanel through
 * "main_on_event" and hides nothing itself.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page_Close_Send_Message : MonoBehaviour
{
	public virtual void on_release()
	{
		var _sendObj = new DynamicObject();
		Reflect.setField(_sendObj, "EventType", "click");
		Reflect.setField(_sendObj, "EventNode", "TongPanel");
		Reflect.setField(_sendObj, "EventFrom", "UITongPanel");
		Reflect.setField(_sendObj, "EventThingsName", "Hide");
		Reflect.setField(_sendObj, "EventParam", string.Empty);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj);
	}

	public virtual void Main()
	{
	}

	public Tong_Page_Close_Send_Message() { }
}
