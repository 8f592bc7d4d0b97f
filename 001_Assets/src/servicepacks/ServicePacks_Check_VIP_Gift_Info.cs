/*
 * Posts a click notification that carries CheckId when the attached control is released.
 * EventThingsName picks the target: "Hide" goes to the description-box notification, and any other
 * name goes to main_on_event. ServicePacks_Rewards_Cut_Set.Set_Item_Data fills in CheckId and the
 * name for each reward row.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class ServicePacks_Check_VIP_Gift_Info : MonoBehaviour
{
	public object CheckId;
	public String EventThingsName;

	public ServicePacks_Check_VIP_Gift_Info ()
	{
		// Default name. Set_Item_Data changes it to "CheckVIPInfo" or "CheckInfo" when a row is
		// clickable.
		EventThingsName = "CheckInfo";
	}

	public virtual void on_release ()
	{
		DynamicObject EventData = new DynamicObject ();
		// "Hide" goes straight to ServicePacks_Init, which observes this name and moves the
		// description box to y -20. EventParam is null in this case.
		if (EventThingsName == "Hide") {
			Reflect.setField (EventData, "EventType", "click");
			Reflect.setField (EventData, "EventNode", "ServicePacks");
			Reflect.setField (EventData, "EventFrom", "UIServicePacks");
			Reflect.setField (EventData, "EventThingsName", EventThingsName);
			Reflect.setField (EventData, "EventParam", null);
			NotificationCenter.DefaultCenter ().PostNotification (this, "ServicePack_Des_instruct_box_Hide", EventData);
		} else {
			Reflect.setField (EventData, "EventType", "click");
			Reflect.setField (EventData, "EventNode", "ServicePacks");
			Reflect.setField (EventData, "EventFrom", "UIServicePacks");
			Reflect.setField (EventData, "EventThingsName", EventThingsName);
			Reflect.setField (EventData, "EventParam", CheckId);
			NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", EventData);
		}
	}

	public virtual void Main ()
	{
	}
}
