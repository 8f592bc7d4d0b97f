/*
 * Action menu for a clicked member. It caches the member's name, id and exploit values from
 * "tong_info_set_clicked_member_info", then acts on BtnName when released. KickOut and LeaderGiven
 * post confirmation-page requests carrying the cached values; WatchEquip posts a member-info event
 * and shifts the main page aside. The three handled cases then move ParentObject off-screen, while
 * any other name does nothing. The cached values are only as current as the last notification, so
 * member info must arrive before a release.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page1_Click_Menu_Clicked : MonoBehaviour
{
	public string BtnName;
	public GameObject ParentObject;
	public Transform skip_T;
	public Transform people_t;
	public Transform Game_people;

	private string MemberName;

	private int MemberId;

	private int TotalExploit;

	private int TodayExploit;

	public Tong_Page1_Click_Menu_Clicked()
	{
		BtnName = string.Empty;
		MemberName = string.Empty;
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_info_set_clicked_member_info");
	}

	public virtual void on_release()
	{
		if ( BtnName == "KickOut")
		{
			var _sendObj = new DynamicObject();
			Reflect.setField(_sendObj, "MemberName", MemberName);
			// The kick cost is total plus today's exploit, with 0 replaced by 1: 0 + 0 gives 1,
			// and 30 + 5 gives 35.
			Reflect.setField(_sendObj, "NeedExploit", (TotalExploit + TodayExploit) != 0 ? TotalExploit + TodayExploit :  1);
			Reflect.setField(_sendObj, "MemberId", MemberId);
			Reflect.setField(_sendObj, "EventThingsName", "KickOut");
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_info_kick_ask_page_show", _sendObj);
		}
		else
		{
			if ( BtnName == "WatchEquip")
			{
				var _sendObj2 = new DynamicObject();
				var _windType = 11;
				var _EventParam = new DynamicObject();
				Reflect.setField(_EventParam, "Name", MemberName);
				Reflect.setField(_EventParam, "WindId", _windType);
				Reflect.setField(_sendObj2, "EventParam", _EventParam);
				Reflect.setField(_sendObj2, "EventType", "click");
				Reflect.setField(_sendObj2, "EventNode", "TongPanel");
				Reflect.setField(_sendObj2, "EventFrom", "UITongInfo");
				Reflect.setField(_sendObj2, "EventThingsName", "MemberInfo");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj2);
				// Moves Tong_Main_Page to x = 20, keeping y and z. Both Find calls need that
				// object to exist and be active.
				var _postX = 20;
				var _position = GameObject.Find("Tong_Main_Page").transform.position;
				var _x = _postX;
				_position.x = _x;
				GameObject.Find("Tong_Main_Page").transform.position = _position;
				ClickLayer.NowClickLayer = 1;
			}
			else if ( BtnName == "LeaderGiven")
			{
				var _sendObj3 = new DynamicObject();
				Reflect.setField(_sendObj3, "MemberName", MemberName);
				// Leader transfer sends the raw sum, with no substitute for 0.
				Reflect.setField(_sendObj3, "NeedExploit", TotalExploit + TodayExploit);
				Reflect.setField(_sendObj3, "MemberId", MemberId);
				Reflect.setField(_sendObj3, "EventThingsName", "LeaderGiven");
				NotificationCenter.DefaultCenter().PostNotification(this, "tong_info_give_leader_ask_page_show", _sendObj3);
			}
			else
			{
				// An unknown BtnName returns before the menu is hidden.
				return;
			}
		}
		// Reached only after KickOut, WatchEquip or LeaderGiven.
		ParentObject.transform.position = new Vector3(-1000, -1000, 0);
		return;
	}

	public virtual void tong_info_set_clicked_member_info(Notification e)
	{
		// The cast requires the data to be a DynamicObject, and the id and exploit fields must
		// hold ints.
		var _dataObj = (DynamicObject)e.data;
		MemberName = (string)RuntimeServices.Coerce(Reflect.field(_dataObj, "MemberName"), typeof(string));
		MemberId = RuntimeServices.UnboxInt32(Reflect.field(_dataObj, "MemberId"));
		TotalExploit = RuntimeServices.UnboxInt32(Reflect.field(_dataObj, "TotalExploit"));
		TodayExploit = RuntimeServices.UnboxInt32(Reflect.field(_dataObj, "TodayExploit"));
	}

	public virtual void Main()
	{
	}
}
