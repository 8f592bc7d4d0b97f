/*
 * Sends a "Succinct" click from the gem-wash panel to the shared "main_on_event" notification,
 * with the isUseGold flag attached.
 */
using System;
using ProtoBuf;
using haxe.lang;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class GemWash_Succinct_Button : MonoBehaviour
{
	public bool isUseGold = default(bool);

	public GemWash_Succinct_Button()
	{
	}

	public virtual void  on_release()
	{
		DynamicObject sendData = new DynamicObject();
		DynamicObject paramData = new DynamicObject();
		// The flag travels inside EventParam as useGold. The outer fields match the other gem-wash
		// buttons except EventThingsName.
		Reflect.setField(paramData, "useGold", isUseGold);
		Reflect.setField(sendData, "EventType", "click");
		Reflect.setField(sendData, "EventNode", "GemSuccinct");
		Reflect.setField(sendData, "EventFrom", "UIGemSuccinct");
		Reflect.setField(sendData, "EventThingsName", "Succinct");
		Reflect.setField(sendData, "EventParam", paramData);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
	}

	public virtual void  Main()
	{
	}
}
