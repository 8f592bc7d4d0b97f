/*
 * When released, posts a main_on_event "Hide" request for the container panel from
 * UIGameContainerAccept. It does not move the panel or change the click layer itself.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class Game_Container_Hide : UnityEngine.MonoBehaviour{
	public virtual void  on_release()
	{
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameContainer");
		Reflect.setField(newEvent, "EventFrom", "UIGameContainerAccept");
		Reflect.setField(newEvent, "EventThingsName", "Hide");
		Reflect.setField(newEvent, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
	}
	
	public virtual void  Main()
	{
	}
	
	public Game_Container_Hide()
	{
	}
}
