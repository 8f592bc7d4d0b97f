/*
 * Handles two buttons chosen by the integer ButtonName. 0 posts a Quit click event on
 * main_on_event. 1 moves the parent to a local x of -100 and sets the click layer to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class WarCamp_QuitFight : MonoBehaviour
{
	public int ButtonName;

	public WarCamp_QuitFight()
	{
	}

	public virtual void on_release()
	{
		// Values other than 0 and 1 do nothing.
		if (ButtonName == 0)
		{
			global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
			Reflect.setField(obj, "EventType", "click");
			Reflect.setField(obj, "EventNode", "WarCamp");
			Reflect.setField(obj, "EventFrom", "UIWarCamp");
			Reflect.setField(obj, "EventThingsName", "Quit");
			Reflect.setField(obj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		}
		else if (ButtonName == 1)
		{
			int x = -100;
			Vector3 localPosition = ((Transform)((MonoBehaviour)this).transform.parent).transform.localPosition;
			localPosition.x = x;
			((Transform)((MonoBehaviour)this).transform.parent).transform.localPosition = localPosition;
			ClickLayer.NowClickLayer = 1;
		}
	}

	public virtual void Main()
	{
	}
}
