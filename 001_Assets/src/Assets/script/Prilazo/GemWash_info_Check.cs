/*
 * Posts a gem-wash click to "main_on_event" whose EventThingsName and Index are both set per
 * instance in the Inspector.
 */
using System;
using ProtoBuf;
using haxe.lang;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class GemWash_info_Check : MonoBehaviour
{
	public string EventThingsName = null;

	public int index = default(int);

	public GemWash_info_Check()
	{
	}

	public virtual void  on_release()
	{
		DynamicObject sendData = new DynamicObject();
		DynamicObject paramData = new DynamicObject();
		// Index travels inside EventParam. EventThingsName is forwarded unchanged, so a null field
		// is sent as null.
		Reflect.setField(paramData, "Index", index);
		Reflect.setField(sendData, "EventType", "click");
		Reflect.setField(sendData, "EventNode", "GemSuccinct");
		Reflect.setField(sendData, "EventFrom", "UIGemSuccinct");
		Reflect.setField(sendData, "EventThingsName", this.EventThingsName);
		Reflect.setField(sendData, "EventParam", paramData);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
	}

	public virtual void  Main()
	{
	}
}
