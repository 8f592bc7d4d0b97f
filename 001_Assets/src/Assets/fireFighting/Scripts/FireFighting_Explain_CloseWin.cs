/*
 * On release, sets ClickLayer.NowClickLayer back to 1 and posts a "Hide" click event from
 * "UIFireFightingExplain" on "main_on_event".
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_Explain_CloseWin : MonoBehaviour
{
	public FireFighting_Explain_CloseWin()
	{
	}

	public virtual void on_release()
	{
		// 1 matches the value FireFighting_ShowCloseWin sets when the main window shows.
		ClickLayer.NowClickLayer = 1;
		DynamicObject nowEventData = new DynamicObject();
		Reflect.setField(nowEventData, "EventType", "click");
		Reflect.setField(nowEventData, "EventNode", "FireFighting");
		Reflect.setField(nowEventData, "EventFrom", "UIFireFightingExplain");
		Reflect.setField(nowEventData, "EventThingsName", "Hide");
		Reflect.setField(nowEventData, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", nowEventData);
	}

	public virtual void Main()
	{
		return;
	}
}
