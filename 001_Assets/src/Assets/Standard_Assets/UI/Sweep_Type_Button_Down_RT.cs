/*
 * On release, posts a Sweep click event from UISweep to main_on_event. The event names the pressed
 * button by the inspector-set ThingsName and carries no parameter.
 */
using System;

[Serializable]
public class Sweep_Type_Button_Down_RT : UnityEngine.MonoBehaviour
{
	public string ThingsName;

	public virtual  void  on_release()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Sweep");
		Reflect.setField(ev, "EventFrom", "UISweep");
		Reflect.setField(ev, "EventThingsName", this.ThingsName);
		Reflect.setField(ev, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		return;
	}

	public virtual  void  Main()
	{
		return;
	}
}
