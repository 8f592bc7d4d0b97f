/*
 * Posts a main_on_event click with EventThingsName "EnterScene" when released. ButtonName, set by
 * GameLevelsSelect to EASY, NORMAL or HARD, is sent as EventParam to say which difficulty was
 * chosen.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevelsSelect_Button : UnityEngine.MonoBehaviour{
	public string ButtonName;
	public virtual void  on_release()
	{
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameLevels");
		Reflect.setField(newEvent, "EventFrom", "UIGameLevelsSelect");
		Reflect.setField(newEvent, "EventThingsName", "EnterScene");
		Reflect.setField(newEvent, "EventParam", this.ButtonName);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevelsSelect_Button()
	{
	}
}
