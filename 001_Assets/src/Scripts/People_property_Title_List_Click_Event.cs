/*
 * On release, posts a main_on_event click notification with EventNode Menu, EventThingsName Show
 * and a null EventParam. The inspector-set EventFrom field is its only varying value, so each
 * button instance identifies itself through it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class People_property_Title_List_Click_Event : MonoBehaviour
{
	public string EventFrom;

	public People_property_Title_List_Click_Event()
	{
	}

	public virtual void on_release()
	{
		DynamicObject initWith = new DynamicObject();
		Reflect.setField(initWith, "EventType", "click");
		Reflect.setField(initWith, "EventNode", "Menu");
		Reflect.setField(initWith, "EventFrom", EventFrom);
		Reflect.setField(initWith, "EventThingsName", "Show");
		Reflect.setField(initWith, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", initWith);
	}

	public virtual void Main()
	{
	}
}
