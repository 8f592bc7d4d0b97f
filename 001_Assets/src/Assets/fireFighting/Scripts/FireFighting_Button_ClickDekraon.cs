/*
 * On release, posts a click event on "main_on_event". With no FightInfo set it reports "Receive";
 * otherwise it reports "Dekaron", with the PlayerId from FightInfo's FireFighting_FightItem as the
 * parameter.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_Button_ClickDekraon : MonoBehaviour
{
	public Transform FightInfo;

	public FireFighting_Button_ClickDekraon()
	{
	}

	public virtual void on_release()
	{
		DynamicObject nowEventData = new DynamicObject();
		Reflect.setField(nowEventData, "EventType", "click");
		Reflect.setField(nowEventData, "EventNode", "FireFighting");
		Reflect.setField(nowEventData, "EventFrom", "UIFireFighting");
		// Leaving FightInfo unassigned is what selects the Receive action, so one script serves
		// both buttons.
		if (this.FightInfo == null)
		{
			Reflect.setField(nowEventData, "EventThingsName", "Receive");
		}
		else
		{
			Reflect.setField(nowEventData, "EventThingsName", "Dekaron");
			FireFighting_FightItem newFightItem = (FireFighting_FightItem)this.FightInfo.GetComponent("FireFighting_FightItem");
			Reflect.setField(nowEventData, "EventParam", newFightItem.PlayerId);
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", nowEventData);
	}

	public virtual void Main()
	{
		return;
	}
}
