/*
 * On release, posts a fixed Tattoo click event named TurnNow from UITattooTurn, with no parameter.
 * No inspector field feeds the event, so every instance sends the same data.
 */
using System;

[Serializable]
public class Tatoo_turn_now_Button_Down_RT : UnityEngine.MonoBehaviour
{
	public virtual  void  on_release()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Tattoo");
		Reflect.setField(ev, "EventFrom", "UITattooTurn");
		Reflect.setField(ev, "EventThingsName", "TurnNow");
		Reflect.setField(ev, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		return;
	}
	
	public virtual void Main()
	{
		return;
	}
}
