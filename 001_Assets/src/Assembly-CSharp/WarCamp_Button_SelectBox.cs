/*
 * Toggles a tick mark's renderer on release, then posts the resulting on/off state as a FightScene
 * click event on main_on_event.
 */
using System;
using UnityEngine;

[Serializable]
public class WarCamp_Button_SelectBox : MonoBehaviour
{
	public WarCamp_Button_SelectBox()
	{
	}

	public virtual void on_release()
	{
		// The lookup starts two levels up, so the tick must sit at WarCamp_Center/WarCamp_Tick
		// under the grandparent; if it is missing, Find returns null and the next line throws.
		Transform transform = base.transform.parent.parent.Find("WarCamp_Center/WarCamp_Tick");
		if (((MeshRenderer)(object)((Component)transform).GetComponent(typeof(MeshRenderer))).renderer.enabled)
		{
			((MeshRenderer)(object)transform.gameObject.GetComponent(typeof(MeshRenderer))).renderer.enabled = false;
		}
		else
		{
			((MeshRenderer)(object)transform.gameObject.GetComponent(typeof(MeshRenderer))).renderer.enabled = true;
		}
		global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "WarCamp");
		Reflect.setField(obj, "EventFrom", "UIWarCamp");
		Reflect.setField(obj, "EventThingsName", "FightScene");
		// This is read after the toggle, so the parameter is the new state: a hidden tick becomes
		// shown and true is sent.
		Reflect.setField(obj, "EventParam", ((MeshRenderer)(object)((Component)transform).GetComponent(typeof(MeshRenderer))).renderer.enabled);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main()
	{
	}
}
