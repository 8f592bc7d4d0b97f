/*
 * On release, posts the FightInfo entry's player id and name, a position above it and the current
 * window id on "on_HxGameContainerAccept", nested under EventParam.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_Button_ClickText : MonoBehaviour
{
	public Transform FightInfo;

	public FireFighting_Button_ClickText()
	{
	}

	public virtual void on_release()
	{
		FireFighting_FightItem newFightItem = (FireFighting_FightItem)this.FightInfo.GetComponent("FireFighting_FightItem");
		// A click on a Yellow entry does nothing, just as FireFighting_3Rank_Init hides the button
		// for Yellow.
		if (newFightItem.ShowColor == "Yellow")
		{
			return;
		}
		DynamicObject pos = new DynamicObject();
		Reflect.setField(pos, "X", this.FightInfo.position.x);
		// Y is raised 0.3 above the FightInfo world position, so y 2.5 is sent as 2.8.
		Reflect.setField(pos, "Y", (this.FightInfo.position.y + 0.3f));
		DynamicObject eventParam = new DynamicObject();
		Reflect.setField(eventParam, "POS", pos);
		Reflect.setField(eventParam, "Id", newFightItem.PlayerId);
		Reflect.setField(eventParam, "Name", newFightItem.PlayerName);
		Reflect.setField(eventParam, "WindId", Und3WindowId.Get_WIN_id());
		DynamicObject receiveData = new DynamicObject();
		Reflect.setField(receiveData, "EventParam", eventParam);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameContainerAccept", receiveData);
	}

	public virtual void Main()
	{
		return;
	}
}
