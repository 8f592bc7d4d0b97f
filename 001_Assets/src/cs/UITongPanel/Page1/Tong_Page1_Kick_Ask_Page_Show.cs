/*
 * One confirmation dialog serves both kicking a member and handing over leadership. Each handler
 * raises the click layer to 3 and writes the prompt text. It then copies MemberId and
 * EventThingsName into the child Tong_Page1_Kick_Ask_Page_Send_Kick_Msg, so its confirm button
 * sends the right action. Finally it moves the dialog to ShowPos.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page1_Kick_Ask_Page_Show : MonoBehaviour
{
	public GameObject ShowPos;
	public GameObject ShowText;
	public GameObject ShowTitle;

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_info_kick_ask_page_show");
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_info_give_leader_ask_page_show");
	}

	public virtual void tong_info_kick_ask_page_show(Notification e)
	{
		ClickLayer.NowClickLayer = 3;
		var _dataObj = (DynamicObject)e.data;
		var _memberName = (string)RuntimeServices.Coerce(Reflect.field(_dataObj, "MemberName"), typeof(string));
		var _needExploit = RuntimeServices.UnboxInt32(Reflect.field(_dataObj, "NeedExploit"));
		// The prompt embeds the member name and the exploit cost between ColorTextMain markup
		// tags.
		var _showStr = "<s:0.05><c:f2f1a7>踢除<c:0064ff>" + _memberName + "<c:f2f1a7>会扣除<c:00ff00>" + _needExploit + "<c:f2f1a7>点贡献值<n>    是否将该成员开除联盟?";
		var _colorText = (ColorTextMain)ShowText.GetComponent("ColorTextMain");
		_colorText.change_text(_showStr);
		// GetComponentInChildren also searches this object itself, and the first match is used.
		var _kickMsg = (Tong_Page1_Kick_Ask_Page_Send_Kick_Msg)gameObject.GetComponentInChildren(typeof(Tong_Page1_Kick_Ask_Page_Send_Kick_Msg));
		_kickMsg.MemberId = RuntimeServices.UnboxInt32(Reflect.field(_dataObj, "MemberId"));
		// The thing name comes from the sender, "KickOut", so confirming sends a kick.
		_kickMsg.EventThingsName = (string)RuntimeServices.Coerce(Reflect.field(_dataObj, "EventThingsName"), typeof(string));
		gameObject.transform.position = ShowPos.transform.position;
		return;
	}

	public virtual void tong_info_give_leader_ask_page_show(Notification e)
	{
		ClickLayer.NowClickLayer = 3;
		var _dataObj = (DynamicObject)e.data;
		var _titleText = ShowTitle.GetComponent("TextMesh") as TextMesh;
		// This handler sets the dialog title.
		_titleText.text = "转让盟主";
		var _showStr = "<s:0.05><c:f2f1a7>是否将盟主移交给该玩家?";
		var _colorText = (ColorTextMain)ShowText.GetComponent("ColorTextMain");
		_colorText.change_text(_showStr);
		var _kickMsg = (Tong_Page1_Kick_Ask_Page_Send_Kick_Msg)gameObject.GetComponentInChildren(typeof(Tong_Page1_Kick_Ask_Page_Send_Kick_Msg));
		_kickMsg.MemberId = RuntimeServices.UnboxInt32(Reflect.field(_dataObj, "MemberId"));
		// Here the sender passes "LeaderGiven", so the same confirm button sends a leadership
		// transfer.
		_kickMsg.EventThingsName = (string)RuntimeServices.Coerce(Reflect.field(_dataObj, "EventThingsName"), typeof(string));
		gameObject.transform.position = ShowPos.transform.position;
		return;
	}

	public virtual void Main()
	{
	}

	public Tong_Page1_Kick_Ask_Page_Show() { }
}
