/*
 * Posts a Strengthen click from the deify tip with this button's EventThingsName. EventParam stays
 * null except for a Sure button with a hook background, which sends the hook button's hookTag
 * instead.
 */
using System;
using UnityEngine;
[Serializable]
public class Strengthen_Deify_EventClick : MonoBehaviour
{
	public string EventThingsName;

	public Transform hook_bg_T;

	public virtual void Awake()
	{
	}

	public virtual void on_release()
	{
		haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "Strengthen");
		Reflect.setField(eventData, "EventFrom", "UIDeifyTip");
		Reflect.setField(eventData, "EventThingsName", EventThingsName);
		Reflect.setField(eventData, "EventParam", null);
		// hook_bg_T must carry a BlackShop_Gold_Sales_Hook_Btn component, or the cast gives null
		// and reading hookTag throws.
		if (EventThingsName == "Sure" && hook_bg_T != null)
		{
			BlackShop_Gold_Sales_Hook_Btn hookBtn = (BlackShop_Gold_Sales_Hook_Btn)hook_bg_T.GetComponent("BlackShop_Gold_Sales_Hook_Btn");
			bool hookTag = hookBtn.hookTag;
			Reflect.setField(eventData, "EventParam", hookTag);
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
	}
}
