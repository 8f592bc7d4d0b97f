/*
 * On release, sets the shared click layer back to 1 and posts a main_on_event "Hide" request for
 * the level-select window, sent from UIGameLevelsSelect.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevelsSelect_Button_CloseWin : UnityEngine.MonoBehaviour{
	public virtual void  on_release()
	{
		// The layer is reset before posting. It is the same value GameLevelsSelect_ShowCloseWin
		// sets after its hide animation.
		ClickLayer.NowClickLayer = 1;
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameLevels");
		Reflect.setField(newEvent, "EventFrom", "UIGameLevelsSelect");
		Reflect.setField(newEvent, "EventThingsName", "Hide");
		Reflect.setField(newEvent, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevelsSelect_Button_CloseWin()
	{
	}
}
