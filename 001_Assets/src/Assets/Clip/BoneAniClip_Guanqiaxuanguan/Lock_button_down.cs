/*
 * When released, posts a click event on "main_on_event" that names the locked cage and carries
 * this component's lockId as EventParam.
 */
using System;
using UnityEngine;

[Serializable]
public class Lock_button_down : MonoBehaviour
{
	public string thingName;
	public int lockId;
	public virtual void on_release()
	{
		// 内容: 解锁牢笼

		haxe.lang.DynamicObject EventInfo = new haxe.lang.DynamicObject();
		Reflect.setField(EventInfo, "EventType", "click");
		Reflect.setField(EventInfo, "EventNode", "GripServant");
		Reflect.setField(EventInfo, "EventFrom", "UIGripServant");
		Reflect.setField(EventInfo, "EventParam", lockId);
		Reflect.setField(EventInfo, "EventThingsName", "lockedCage");

		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventInfo);
	}
	
	public virtual void Main()
	{
	
	}
}
