/*
 * On release, posts a GangEscort click event named "Hide" with a null parameter to main_on_event.
 */
using UnityEngine;

[System.Serializable]
public class ChargeDart_Hide : MonoBehaviour {
	
	public virtual void on_release ()
	{
		haxe.lang.DynamicObject hideEvent = new haxe.lang.DynamicObject();
		Reflect.setField(hideEvent, "EventType", "click");
		Reflect.setField(hideEvent, "EventNode", "GangEscort");
		Reflect.setField(hideEvent, "EventFrom", "UIGangEscort");
		Reflect.setField(hideEvent, "EventThingsName", "Hide");
		Reflect.setField(hideEvent, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", hideEvent);
		
	}
}
