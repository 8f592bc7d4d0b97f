/*
 * On release, copies the pop frame's use_Num into the Nums field of its Use_ID_Num object, then
 * posts a "main_on_event" notification for a Bag "Use" click that carries that object as its
 * parameter.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Bag_pop_frame_Use_Btn: MonoBehaviour
{
	/// <summary>
	/// 使用按钮.
	/// </summary>
	public Transform bag_pop_frame_T = null;
	Bag_pop_frame_show_close bag_pop_frame_Obj = null;

	public virtual void on_release() 
	{
		// The component is taken from the child named "Bag_pop_frame_int", not from
		// bag_pop_frame_T itself.
		bag_pop_frame_Obj = (Bag_pop_frame_show_close)bag_pop_frame_T.Find("Bag_pop_frame_int").GetComponent("Bag_pop_frame_show_close");
		// This is set before the event is built, so listeners receive the chosen count inside
		// EventParam.
		Reflect.setField(bag_pop_frame_Obj.Use_ID_Num,"Nums",bag_pop_frame_Obj.use_Num);
		
		DynamicObject data = new DynamicObject();
		Reflect.setField(data, "EventType", "click");
		Reflect.setField(data, "EventNode", "Bag");
		Reflect.setField(data, "EventFrom", "UIUse");
		Reflect.setField(data, "EventThingsName", "Use");
		Reflect.setField(data, "EventParam", bag_pop_frame_Obj.Use_ID_Num );
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
	}

	public virtual void Main() 
	{
	}
}
