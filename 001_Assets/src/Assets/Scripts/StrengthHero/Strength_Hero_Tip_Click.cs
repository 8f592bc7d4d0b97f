/*
 * Turns a button release into a StrengthHero click event that carries this button's
 * EventThingsName.
 */
using System;
using UnityEngine;
[Serializable]
public class Strength_Hero_Tip_Click : MonoBehaviour
{
	public string EventThingsName;

	public virtual void on_release()
	{
		haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "StrengthHero");
		Reflect.setField(eventData, "EventFrom", "UIStrengthHeroBattleArray");
		Reflect.setField(eventData, "EventThingsName", EventThingsName);
		string thingsName = EventThingsName;
		// Fight posts main_on_event before the tip show/hide notification; any name other than
		// Hide or Fight posts nothing.
		if (thingsName == "Hide") NotificationCenter.DefaultCenter().PostNotification(this, "on_StrengthHero_Tip_Show_Hide", eventData); else if (thingsName == "Fight")
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_StrengthHero_Tip_Show_Hide", eventData);
		}
	}
}
