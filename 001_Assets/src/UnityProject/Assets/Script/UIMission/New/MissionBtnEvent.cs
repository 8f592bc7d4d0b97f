/*
 * Turns mission button clicks into main click events. Awake subscribes to "mission_btn_click", and
 * Start finds "Mission_List_Drag_Back" and its Slip. Each notification is forwarded on
 * "main_on_event" as a click from UIMission, carrying the incoming link type and value, but only
 * while that Slip allows clicks on the back. Start must run before any notification arrives,
 * because the handler reads BackSlip.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
[Serializable]
public class MissionBtnEvent : MonoBehaviour
{
	private Slip BackSlip;
	public GameObject DragBackObj;
	public MissionBtnEvent()
	{
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "mission_btn_click");
	}
	public virtual void Start()
	{
		DragBackObj = GameObject.Find("Mission_List_Drag_Back");
		BackSlip = (Slip)DragBackObj.GetComponent("Slip");
	}
	public virtual void mission_btn_click(Notification e)
	{
		if (BackSlip.is_btn_on_back_can_click())
		{
			// The incoming data must have LinkType and LinkValue fields, which is the shape
			// MissionLink.on_release posts.
			DynamicObject _cData = (DynamicObject)RuntimeServices.Coerce(e.data, typeof(DynamicObject));
			DynamicObject _sendData = new DynamicObject();
			Reflect.setField(_sendData, "EventType", "click");
			Reflect.setField(_sendData, "EventNode", "Mission");
			Reflect.setField(_sendData, "EventFrom", "UIMission");
			Reflect.setField(_sendData, "EventThingsName", Reflect.field(_cData, "LinkType"));
			Reflect.setField(_sendData, "EventParam", Reflect.field(_cData, "LinkValue"));
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendData);
		}
	}
	public virtual void Main()
	{
	}
}
