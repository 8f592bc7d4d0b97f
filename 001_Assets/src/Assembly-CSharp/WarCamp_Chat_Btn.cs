/*
 * On release, moves the parent to a world x of -1000, posts WIN_ID.WarCamp on
 * chat_page_set_return_window_id, then posts a Show click event for Chat_Page on main_on_event.
 */
using System;
using UnityEngine;

[Serializable]
public class WarCamp_Chat_Btn : MonoBehaviour
{
	public WarCamp_Chat_Btn()
	{
	}

	public virtual void on_release()
	{
		global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "Chat_Page");
		Reflect.setField(obj, "EventFrom", "UIChat_Page");
		Reflect.setField(obj, "EventThingsName", "Show");
		Reflect.setField(obj, "EventParam", null);
		int x = -1000;
		Vector3 position = transform.parent.position;
		position.x = x;
		transform.parent.position = position;
		// Posted before the Show event, so the return window id goes out first.
		NotificationCenter.DefaultCenter().PostNotification(this, "chat_page_set_return_window_id", WIN_ID.WarCamp);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main()
	{
	}
}
