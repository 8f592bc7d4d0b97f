/*
 * Posts a "Hide" click event with a null parameter to main_on_event when the attached control is
 * released.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class ServicePacks_Hide : MonoBehaviour
{
	public ServicePacks_Hide ()
	{
	}

	/**按钮触发 */
	public virtual void on_release ()
	{
		DynamicObject EventData = new DynamicObject ();
		Reflect.setField (EventData, "EventType", "click");
		Reflect.setField (EventData, "EventNode", "ServicePacks");
		Reflect.setField (EventData, "EventFrom", "UIServicePacks");
		// Unlike ServicePacks_Check_VIP_Gift_Info's "Hide", this goes to main_on_event, not to the
		// description-box notification.
		Reflect.setField (EventData, "EventThingsName", "Hide");
		Reflect.setField (EventData, "EventParam", null);
		NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", EventData);
	}

	public virtual void Main ()
	{
	}
}
