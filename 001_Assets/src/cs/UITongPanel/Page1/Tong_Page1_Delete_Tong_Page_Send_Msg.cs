/*
 * Confirm button of the delete confirmation. If more than 60 seconds have passed since
 * TongDeleteLastTime, it posts a TongDelete event; otherwise it shows a system tip. In either case
 * it then hides ParentObj and returns the click layer to 1.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page1_Delete_Tong_Page_Send_Msg : MonoBehaviour
{
	public GameObject ParentObj;

	[NonSerialized]
	public static float TongDeleteLastTime = -60;

	public virtual void on_release()
	{
		if ( Time.time - TongDeleteLastTime > 60)
		{
			var _sendObj = new DynamicObject();
			Reflect.setField(_sendObj, "EventType", "click");
			Reflect.setField(_sendObj, "EventNode", "TongPanel");
			Reflect.setField(_sendObj, "EventFrom", "UITongInfo");
			Reflect.setField(_sendObj, "EventThingsName", "TongDelete");
			Reflect.setField(_sendObj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj);
		}
		else
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>联盟创建24小时后才能被解散!");
		}
		ParentObj.transform.position = new Vector3(-1000, -1000, -1000);
		ClickLayer.NowClickLayer = 1;
	}

	public virtual void Main()
	{
	}

	public Tong_Page1_Delete_Tong_Page_Send_Msg() { }
}
