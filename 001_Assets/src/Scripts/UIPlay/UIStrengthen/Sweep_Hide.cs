/*
 * Posts a Hide click event from the sweep UI on main_on_event with a null parameter when released,
 * using the Sweep event node.
 */
using System;
using UnityEngine;



[Serializable]
public class Sweep_Hide : MonoBehaviour
{


	public Sweep_Hide() {
	}

	public virtual void on_release() { 
           dynamic obj = new haxe.lang.DynamicObject();
           Reflect.setField(obj, "EventType", "click");
           Reflect.setField(obj, "EventNode", "Sweep");
           Reflect.setField(obj, "EventFrom", "UISweep");
           Reflect.setField(obj, "EventThingsName", "Hide");
           Reflect.setField(obj, "EventParam", null);
           NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main() {
	}
}
