/*
 * Acts as a bag slot button. set_Prop_param stores the slot's item Id and Index. On release, it
 * either posts a Center_Click request with that data and moves the frame's selection marker onto
 * this slot, or, for Index -1, clears the frame's selected prop and moves the marker to (0, -30).
 */
using System;
using UnityEngine;
[Serializable]
public class Strengthen_bag_Button_Down_RT : MonoBehaviour
{
	private haxe.lang.DynamicObject propParam;

	private Strengthen_frame_Accept my_Strengthen_frame_Accept;

	public virtual void Awake()
	{
		my_Strengthen_frame_Accept = (Strengthen_frame_Accept)GameObject.Find("Strengthen_frame").GetComponent("Strengthen_frame_Accept");
	}

	public virtual void set_Prop_param(string _id, int _index)
	{
		propParam = new haxe.lang.DynamicObject();
		Reflect.setField(propParam, "Id", _id);
		Reflect.setField(propParam, "Index", _index);
	}

	public virtual void on_release()
	{
		// set_Prop_param must run before the first release, since propParam has no value until
		// then.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(propParam, "Index"), - 1))
		{
			haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
			Reflect.setField(eventData, "EventType", "click");
			Reflect.setField(eventData, "EventNode", "Strengthen");
			Reflect.setField(eventData, "EventFrom", "UIStrengthenFrameCenter");
			Reflect.setField(eventData, "EventThingsName", "Center_Click");
			Reflect.setField(eventData, "EventParam", propParam);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
			// The marker is placed 0.03 units left of and below this slot's world position.
			my_Strengthen_frame_Accept.set_strength_select(transform.position.x - 0.03f, transform.position.y - 0.03f);
		}
		else
		{
			my_Strengthen_frame_Accept.HxStrengthenAccept_PropInit_null();
			my_Strengthen_frame_Accept.set_strength_select(0, - 30);
		}
	}
}
