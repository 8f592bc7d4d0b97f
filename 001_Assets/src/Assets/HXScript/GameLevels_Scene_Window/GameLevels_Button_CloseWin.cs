/*
 * When released, posts a main_on_event click from UIGameLevels with EventThingsName "Hide" and no
 * parameter.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevels_Button_CloseWin : UnityEngine.MonoBehaviour{
	public virtual void  on_release()
	{
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameLevels");
		Reflect.setField(newEvent, "EventFrom", "UIGameLevels");
		Reflect.setField(newEvent, "EventThingsName", "Hide");
		Reflect.setField(newEvent, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevels_Button_CloseWin()
	{
	}
}
