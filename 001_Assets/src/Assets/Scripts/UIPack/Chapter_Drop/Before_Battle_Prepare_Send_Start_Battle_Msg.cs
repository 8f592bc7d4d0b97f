/*
 * On release, posts a DuplicateFight click event with no parameter to main_on_event, tagged with
 * the Battle_Array_Before_Battle_Prepare node and source names; it keeps no state of its own.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_Send_Start_Battle_Msg : MonoBehaviour
{
	public Before_Battle_Prepare_Send_Start_Battle_Msg()
	{
	}

	public virtual void on_release()
	{
		DynamicObject obj = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "Battle_Array_Before_Battle_Prepare");
		Reflect.setField(obj, "EventFrom", "UIBattle_Array_Before_Battle_Prepare");
		Reflect.setField(obj, "EventThingsName", "DuplicateFight");
		Reflect.setField(obj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}
}
