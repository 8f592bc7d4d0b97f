/*
 * Each instance is one member row in the tong member list. set_player_info stores the member's id,
 * name and exploit totals when the row is built. A click raises the click layer to 2 and moves
 * either the leader menu or the ordinary menu onto MenuPos. It then posts the stored values so the
 * opened menu knows which member it acts on.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Page1_Member_Info_Clicked : UnityEngine.MonoBehaviour
{
	private int MemberId;
	
	private string MemberName;
	
	private int TotalExploit;
	
	private int TodayExploit;
	
	public UnityEngine.GameObject MenuPos;
	
	private UnityEngine.GameObject MenuObj;
	
	private UnityEngine.GameObject LeaderMenuObj;
	
	public Tong_Page1_Member_Info_Clicked()
	{
		this.MemberName = System.String.Empty;
	}

	public virtual void  Start()
	{
		// Both menus are looked up by name once in Start. GameObject.Find returns null when no
		// active object has that name, so on_button_click fails if either menu is missing or
		// inactive.
		this.MenuObj = UnityEngine.GameObject.Find("Tong_Page1_Click_Menu");
		this.LeaderMenuObj = UnityEngine.GameObject.Find("Tong_Page1_Leader_Click_Menu");
	}

	public virtual void  on_button_click()
	{
		ClickLayer.NowClickLayer = 2;
		// IsTongLeader is the static flag that Tong_Page_On_Message_Come1.set_self_info sets from
		// NoticeBtnStatus.
		if (Tong_Page_On_Message_Come1.IsTongLeader)
			LeaderMenuObj.transform.position = MenuPos.transform.position;
		else
			MenuObj.transform.position = MenuPos.transform.position;
		global::haxe.lang.DynamicObject tempobj = new global::haxe.lang.DynamicObject();
		global::Reflect.setField(tempobj, "MemberId", this.MemberId);
		global::Reflect.setField(tempobj, "MemberName", this.MemberName);
		global::Reflect.setField(tempobj, "TotalExploit", this.TotalExploit);
		global::Reflect.setField(tempobj, "TodayExploit", this.TodayExploit);
		// The notification carries a fresh dynamic object with the four values, keyed by field
		// name.
		NotificationCenter.DefaultCenter().PostNotification(this, "tong_info_set_clicked_member_info", (object) tempobj);
	}

	public virtual void  set_player_info(int member_id, string member_name, int total_exploit, int today_exploit)
	{
		this.MemberId = member_id;
		this.MemberName = member_name;
		this.TotalExploit = total_exploit;
		this.TodayExploit = today_exploit;
	}

}
