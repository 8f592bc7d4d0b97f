/*
 * Holds an item id given through set_ItemId and, on release, posts a CheckInfo click event for the
 * Market node on main_on_event, with that id as EventParam.
 */
using System;

[Serializable]
public class GhostdomScence_Reward_Btn : UnityEngine.MonoBehaviour {
	private string ItemId;
	public void set_ItemId(string id) => ItemId = id;
	public void on_release()
	{
		var ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Market");
		Reflect.setField(ev, "EventFrom", "UIMarket");
		Reflect.setField(ev, "EventThingsName", "CheckInfo");
		Reflect.setField(ev, "EventParam", ItemId);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
	}
}
