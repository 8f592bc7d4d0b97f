/*
 * When released, posts a Strengthen Hide click event on main_on_event. The event carries the
 * glod_flag of the Strengthen_frame_Accept component, so the receiver learns whether gold was
 * selected.
 */
using System;
using UnityEngine;



[Serializable]
public class Strengthen_frame_Hide : MonoBehaviour
{


	private Strengthen_frame_Accept my_Strengthen_frame_Accept;

	public Strengthen_frame_Hide() {
	}

	/// <summary>
	/// The object named Strengthen_frame must exist when Awake runs, since on_release reads
	/// glod_flag from this cached component.
	/// </summary>
	public virtual void Awake() => my_Strengthen_frame_Accept = (Strengthen_frame_Accept) GameObject.Find("Strengthen_frame").GetComponent("Strengthen_frame_Accept");

	public virtual void on_release() { 
           dynamic obj = new haxe.lang.DynamicObject();
           Reflect.setField(obj, "EventType", "click");
           Reflect.setField(obj, "EventNode", "Strengthen");
           Reflect.setField(obj, "EventFrom", "StrengthenFrame");
           Reflect.setField(obj, "EventThingsName", "Hide");
           Reflect.setField(obj, "EventParam", my_Strengthen_frame_Accept.glod_flag);
           NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main() {
	}
}
