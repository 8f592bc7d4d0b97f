/*
 * Confirm button of the kick and leader-transfer dialog. It posts "main_on_event" with the
 * EventThingsName and MemberId that Tong_Page1_Kick_Ask_Page_Show filled in, then hides ParentObj
 * and restores click layer 1.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page1_Kick_Ask_Page_Send_Kick_Msg : MonoBehaviour
{
	public GameObject ParentObj;

	/// <summary>
	/// Filled in by the dialog before it is shown; a release before that sends 0 and an empty thing
	/// name.
	/// </summary>
	public int MemberId;

	public string EventThingsName;

	public Tong_Page1_Kick_Ask_Page_Send_Kick_Msg()
	{
		EventThingsName = string.Empty;
	}

	public virtual void on_release()
	{
		var _sendObj = new DynamicObject();
		Reflect.setField(_sendObj, "EventType", "click");
		Reflect.setField(_sendObj, "EventNode", "TongPanel");
		Reflect.setField(_sendObj, "EventFrom", "UITongInfo");
		Reflect.setField(_sendObj, "EventThingsName", EventThingsName);
		Reflect.setField(_sendObj, "EventParam", MemberId);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj);
		ParentObj.transform.position = new Vector3(-1000, -1000, -1000);
		ClickLayer.NowClickLayer = 1;
	}

	public virtual void Main()
	{
	}
}
