/*
 * On release, fills one reused event object with a GangEscortEnd "Double" click, posts it to
 * main_on_event, and then resets ClickLayer to 1.
 */
using UnityEngine;

[System.Serializable]
public class ChargeDartAccounts_Confirm : MonoBehaviour {
	
	public Transform NameObj;
	
	public ChargeDartAccounts_Confirm ()
	{
		// Created once here and overwritten field by field on every release, so each post sends
		// the same object.
		ev = new haxe.lang.DynamicObject();
	}
	
	private haxe.lang.DynamicObject ev;
	
	public virtual void on_release ()
	{
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "GangEscortEnd");
		Reflect.setField(ev, "EventFrom", "UIGangEscort");
		Reflect.setField(ev, "EventThingsName", "Double");
		Reflect.setField(ev, "EventParam", null);
		
		NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", ev);
		
		ClickLayer.NowClickLayer = 1 ;
	}
}
