/*
 * On release, posts a Sweep click event to main_on_event that carries the inspector-set EventFrom
 * and EventThingsName and no parameter.
 */
using System;

[Serializable]
public class Sweep_Result_System : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Both strings are copied into each event exactly as set in the inspector.
	/// </summary>
	public string EventFrom;

	public string EventThingsName;

	public virtual  void  on_release()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Sweep");
		Reflect.setField(ev, "EventFrom", this.EventFrom);
		Reflect.setField(ev, "EventThingsName", this.EventThingsName);
		Reflect.setField(ev, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		return;
	}

	public virtual  void  Main()
	{
		return;
	}
}
