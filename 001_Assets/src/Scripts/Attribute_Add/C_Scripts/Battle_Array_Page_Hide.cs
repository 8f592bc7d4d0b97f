/*
 * Asks for the battle array page to close: on release it posts a "main_on_event" click whose
 * EventThingsName is "Hide" and whose EventNode is MsgType. It moves or hides nothing itself.
 */
using System;
using UnityEngine;
using Boo.Lang;
using haxe.lang;

[Serializable]
public class Battle_Array_Page_Hide : MonoBehaviour
{
	
	string MsgType;
	
	public Battle_Array_Page_Hide ()
	{
		MsgType = "Battle_Array";
	}

	public virtual void on_release ()
	{
		send_close_window_msg();
	}
	
	
	public virtual void send_close_window_msg ()
	{
		
		DynamicObject EventData = new DynamicObject();
		
		Reflect.setField(EventData,"EventType","click");
		
		Reflect.setField(EventData,"EventNode",MsgType);
		
		Reflect.setField(EventData,"EventFrom","UIBattle_Array");
		
		Reflect.setField(EventData,"EventThingsName","Hide");
		
		Reflect.setField(EventData,"EventParam",string.Empty);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",EventData);
	}
	
	public virtual void Main ()
	{
	}
}
