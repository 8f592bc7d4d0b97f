/*
 * Page-turn button for the levels window. On release it posts BeforePages or NextPages, with the
 * stored chapter number as EventParam.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevels_Button_TurnPages : UnityEngine.MonoBehaviour{
	public string ButtonName;
	/// <summary>
	/// Stays 0 until getCurrentChapter is called, so the caller must keep it in step with the
	/// chapter on screen.
	/// </summary>
	private int CurrentChapter;
	public virtual void  on_release()
	{
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameLevels");
		Reflect.setField(newEvent, "EventFrom", "UIGameLevels");
		Reflect.setField(newEvent, "EventParam", this.CurrentChapter);
		// A ButtonName other than these two leaves EventThingsName unset, but the event is still
		// posted.
		if (this.ButtonName == "BeforePages") {
			Reflect.setField(newEvent, "EventThingsName", "BeforePages");
		}
		else if (this.ButtonName == "NextPages") {
			Reflect.setField(newEvent, "EventThingsName", "NextPages");
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
	}
	
	public virtual void  getCurrentChapter(int _num)
	{
		this.CurrentChapter = _num;
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevels_Button_TurnPages()
	{
	}
}
