/*
 * Posts a TongInviteNotice click event when the visible button is released, at most once per 60
 * seconds for all instances together. A release inside the cooldown posts a system tip text
 * instead.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Page1_Tong_Invite_Send_Notice_Btn_Clicked : UnityEngine.MonoBehaviour
{
	public Tong_Page1_Tong_Invite_Send_Notice_Btn_Clicked()
	{
	}

	[NonSerialized]
	public static int InviteSendNoticeLastTime = -60;

	public virtual void  on_release()
	{
		if (((UnityEngine.Component) ((UnityEngine.Component) this).transform).renderer.enabled)
		{
			// The test is strictly greater than 60, so a gap of exactly 60 seconds is still
			// refused.
			if (UnityEngine.Time.time - Tong_Page1_Tong_Invite_Send_Notice_Btn_Clicked.InviteSendNoticeLastTime > 60)
			{
				global::haxe.lang.DynamicObject tempobj = new global::haxe.lang.DynamicObject();
				global::Reflect.setField(tempobj, "EventType", "click");
				global::Reflect.setField(tempobj, "EventNode", "TongPanel");
				global::Reflect.setField(tempobj, "EventFrom", "UITongInfo");
				global::Reflect.setField(tempobj, "EventThingsName", "TongInviteNotice");
				global::Reflect.setField(tempobj, "EventParam", null);
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", (object) tempobj);
				// Time.time is truncated to whole seconds here, so a send at 75.9 is stored as 75
				// and the next one is allowed after 135.
				Tong_Page1_Tong_Invite_Send_Notice_Btn_Clicked.InviteSendNoticeLastTime = ((int) UnityEngine.Time.time);
			}
			else
				NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>您一分钟内只能招募一次，请稍后再试!");
		}
	}

}
