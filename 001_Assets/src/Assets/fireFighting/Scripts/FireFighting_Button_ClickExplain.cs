/*
 * On release, sets ClickLayer.NowClickLayer to 2, spawns a copy of the FireFighting_Explain prefab
 * and posts an "Explain" click event on "main_on_event" with a null parameter.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_Button_ClickExplain : MonoBehaviour
{
	public Transform FireFighting_Explain;

	public FireFighting_Button_ClickExplain()
	{
	}

	public virtual void on_release()
	{
		// 2 matches the value FireFighting_Explain_ShowCloseWin sets on Show;
		// FireFighting_Explain_CloseWin sets it back to 1.
		ClickLayer.NowClickLayer = 2;
		DynamicObject nowEventData = new DynamicObject();
		Reflect.setField(nowEventData, "EventType", "click");
		Reflect.setField(nowEventData, "EventNode", "FireFighting");
		Reflect.setField(nowEventData, "EventFrom", "UIFireFightingExplain");
		Reflect.setField(nowEventData, "EventThingsName", "Explain");
		Reflect.setField(nowEventData, "EventParam", null);
		UnityEngine.Object.Instantiate(this.FireFighting_Explain);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", nowEventData);
	}

	public virtual void Main()
	{
		return;
	}
}
