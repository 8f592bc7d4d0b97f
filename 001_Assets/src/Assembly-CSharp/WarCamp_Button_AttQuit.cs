/*
 * Handles a release on a war-camp button chosen by ButtonName. "AttAdd" posts a click event on
 * main_on_event. "Quit" moves the WarCamp_QuitFight transform to a fixed local x and sets the
 * click layer to 2. Any other name does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class WarCamp_Button_AttQuit : MonoBehaviour
{
	public Transform WarCamp_QuitFight;

	public string ButtonName;

	public WarCamp_Button_AttQuit()
	{
	}

	public virtual void on_release()
	{
		global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "WarCamp");
		Reflect.setField(obj, "EventFrom", "UIWarCamp");
		Reflect.setField(obj, "EventParam", null);
		// Prefixing string.Empty turns a null ButtonName into "", so Equals is never called on
		// null.
		if ((string.Empty + ButtonName).Equals("AttAdd"))
		{
			Reflect.setField(obj, "EventThingsName", "AttAdd");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		}
		else if ((string.Empty + ButtonName).Equals("Quit"))
		{
			float x = 1.721733f;
			Vector3 localPosition = WarCamp_QuitFight.localPosition;
			localPosition.x = x;
			WarCamp_QuitFight.localPosition = localPosition;
			ClickLayer.NowClickLayer = 2;
		}
	}

	public virtual void Main()
	{
	}
}
