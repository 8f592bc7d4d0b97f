/*
 * Handles the strengthen button by reading Index from the strengthen frame's shared HxStrengthen_p
 * object, then either posting a main_on_event request or showing a system tip text. For a request,
 * it writes the frame's glod_flag and this button's num into that same object before attaching it
 * as EventParam, so the frame's own state changes too.
 */
using System;
using UnityEngine;
[Serializable]
public class Strengthen_Button_Down_RT : MonoBehaviour
{
	private Strengthen_frame_Accept my_Strengthen_frame_Accept;

	public int num;

	public Transform qianghua_effec;

	public virtual void Awake()
	{
		// Awake throws if no object named Strengthen_frame exists.
		my_Strengthen_frame_Accept = (Strengthen_frame_Accept)GameObject.Find("Strengthen_frame").GetComponent("Strengthen_frame_Accept");
	}

	public virtual void on_release()
	{
		haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "Strengthen");
		Reflect.setField(eventData, "EventFrom", "UIStrengthenFrameRight");
		int index = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(my_Strengthen_frame_Accept.HxStrengthen_p, "Index"));
		bool isDeify;
		// Index cases: 0 or more asks for Strengthen, or DeifyTip when isDeify is true; -1 and -3
		// only show a tip text; -2 always asks for DeifyTip; any other negative value does
		// nothing.
		if (index >= 0)
		{
			isDeify = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(my_Strengthen_frame_Accept.HxStrengthen_p, "isDeify"));
			string thingsName = null;
			if (isDeify) thingsName = "DeifyTip"; else thingsName = "Strengthen";
			Reflect.setField(eventData, "EventThingsName", thingsName);
			Reflect.setField(my_Strengthen_frame_Accept.HxStrengthen_p, "Gold", my_Strengthen_frame_Accept.glod_flag);
			Reflect.setField(my_Strengthen_frame_Accept.HxStrengthen_p, "Num", num);
			Reflect.setField(eventData, "EventParam", my_Strengthen_frame_Accept.HxStrengthen_p);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
		}
		else if (index == - 1) NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>没有强化物"); else if (index == - 2)
		{
			Reflect.setField(eventData, "EventThingsName", "DeifyTip");
			Reflect.setField(my_Strengthen_frame_Accept.HxStrengthen_p, "Gold", my_Strengthen_frame_Accept.glod_flag);
			Reflect.setField(my_Strengthen_frame_Accept.HxStrengthen_p, "Num", num);
			Reflect.setField(eventData, "EventParam", my_Strengthen_frame_Accept.HxStrengthen_p);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
		}
		else if (index == - 3) NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>魔化已经最大值");
	}
}
