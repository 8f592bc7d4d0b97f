/*
 * While visible, a release posts a GetSalary click event from UITongInfo, with an empty string as
 * its parameter, through "main_on_event".
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page1_Get_Salary_Clicked : MonoBehaviour
{
	public virtual void on_release()
	{
		// A disabled renderer marks the button as hidden, so the release is ignored.
		if ( transform.gameObject.renderer.enabled == true)
		{
			var _sendObj = new DynamicObject();
			Reflect.setField(_sendObj, "EventType", "click");
			Reflect.setField(_sendObj, "EventNode", "TongPanel");
			Reflect.setField(_sendObj, "EventFrom", "UITongInfo");
			Reflect.setField(_sendObj, "EventThingsName", "GetSalary");
			Reflect.setField(_sendObj, "EventParam", string.Empty);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj);
		}
	}

	public virtual void Main()
	{
	}
}
