/*
 * Posts a click event from the strengthen frame's header on main_on_event. It forwards the
 * inspector-set ThingsName as EventThingsName with a null parameter, so one component serves every
 * header button through configuration.
 */
using System;
using UnityEngine;



[Serializable]
public class Strengthen_head_Button_Down_RT : MonoBehaviour
{


	public string ThingsName;

	public Strengthen_head_Button_Down_RT() {
	}

	public virtual void on_release() { 
           dynamic obj = new haxe.lang.DynamicObject();
           Reflect.setField(obj, "EventType", "click");
           Reflect.setField(obj, "EventNode", "Strengthen");
           Reflect.setField(obj, "EventFrom", "UIStrengthenFrameHead");
           Reflect.setField(obj, "EventThingsName", ThingsName);
           Reflect.setField(obj, "EventParam", null);
           NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main() {
	}
}
