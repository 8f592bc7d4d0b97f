/*
 * When a gate is released, reads GateId from the GameLevels_Gate on the same object, clones the
 * level-select window prefab and posts a ShowSelectWin request carrying that id.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevels_ClickGate : UnityEngine.MonoBehaviour{
	public UnityEngine.Transform GameLevelsSelect;
	public virtual void  on_release()
	{
		GameLevels_Gate gate = null;
		gate = ((GameLevels_Gate) (((UnityEngine.Component) (this)).gameObject.GetComponent("GameLevels_Gate")) );
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameLevels");
		Reflect.setField(newEvent, "EventFrom", "UIGameLevels");
		Reflect.setField(newEvent, "EventThingsName", "ShowSelectWin");
		Reflect.setField(newEvent, "EventParam", gate.GateId);
		// The window is cloned before posting, so its observers are already registered if the
		// request leads to notifications for it.
		UnityEngine.Object.Instantiate(this.GameLevelsSelect);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevels_ClickGate()
	{
	}
}
