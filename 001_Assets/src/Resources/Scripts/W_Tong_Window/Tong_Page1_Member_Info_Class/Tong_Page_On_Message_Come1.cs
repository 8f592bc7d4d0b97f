/*
 * Fills the member-info page of the tong window. tong_page_on_message_come1 reads the event's
 * EventThingsName and sends its EventParam to one handler, and each handler pulls named fields out
 * of dynamic objects into TextMesh labels cached in Awake. The member list is rebuilt from the
 * MemberInfo prefab under DragObj, and each row is handed its data through
 * Tong_Page1_Member_Info_Clicked. Personal info sets the static IsTongLeader flag and switches the
 * leader-only buttons. The delete button depends on NowPlayerIsLeader, set from personal info, and
 * TongMemberNumIsOne, set from the member list, and it is re-evaluated after each. Awake must run
 * before any message.
 */
using System;
using System.Collections;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Page_On_Message_Come1 : UnityEngine.MonoBehaviour
{
	private Common_Param_function Common_param_function;
	
	public UnityEngine.GameObject Tong_Info_Obj;
	
	public UnityEngine.GameObject Self_Text_Obj;
	
	public UnityEngine.GameObject Self_Btn_Obj;
	
	public UnityEngine.GameObject Notice_Info_Obj;
	
	public UnityEngine.Transform Self_Info_T;
	
	private UnityEngine.GameObject TongCamp;
	
	private UnityEngine.GameObject TongName;
	
	private UnityEngine.GameObject TongName_bmp;
	
	private UnityEngine.GameObject TongName_bmp_move;
	
	private UnityEngine.GameObject TongLeaderName;
	
	private UnityEngine.GameObject TongMemberNum;
	
	private UnityEngine.GameObject TongLevel;
	
	private UnityEngine.GameObject TongExp;
	
	private UnityEngine.GameObject TongNotice;
	
	private UnityEngine.GameObject RoleName;
	
	private UnityEngine.GameObject RoleDuty;
	
	private UnityEngine.GameObject RoleLevel;
	
	private UnityEngine.GameObject RoleExploit;
	
	private UnityEngine.GameObject RoleTodayExploit;
	
	private UnityEngine.GameObject RoleSalary;
	
	private UnityEngine.GameObject InviteSendNoticeBtn;
	
	private UnityEngine.GameObject InviteSendNoticeBtnText;
	
	private UnityEngine.GameObject EditNoticeBtn;
	
	private UnityEngine.GameObject EditNoticeBtnText;
	
	private UnityEngine.GameObject LeaveTongBtn;
	
	private UnityEngine.GameObject LeaveTongBtnText;
	
	private UnityEngine.GameObject GetSalaryBtn;
	
	private UnityEngine.GameObject GetSalaryText;
	
	private UnityEngine.GameObject DeleteTongBtn;
	
	/// <summary>
	/// This is the delete button's z from Awake. The leader branch of tong_delete_btn_show_hide
	/// restores it after the non-leader branch has pushed the button to z = -10.
	/// </summary>
	private float DeleteTongBtnPosZ;
	
	public UnityEngine.GameObject ClickMenu;
	
	public UnityEngine.GameObject KickOutAskWindow;
	
	public UnityEngine.GameObject MemberInfo;
	
	public UnityEngine.GameObject DragObj;
	
	public UnityEngine.GameObject MemberInfoStartPoint;
	
	/// <summary>
	/// This is the vertical step between consecutive member rows, in the local space of
	/// MemberInfoStartPoint's parent.
	/// </summary>
	private float MemberInfoEachDis;
	
	/// <summary>
	/// The scroll distance of one page is passed to Page_Drag_New.init_page_info.
	/// </summary>
	private float MemberInfoPageDis;
	
	/// <summary>
	/// This is the number of rows per page, used as the divisor when counting pages.
	/// </summary>
	private int EachPageInfoNum;
	
	[NonSerialized]
	public static UnityEngine.Vector2[] CampBmpCoordinate = new UnityEngine.Vector2[]{new UnityEngine.Vector2(((float) (0)), ((float) (35))), new UnityEngine.Vector2(((float) (188)), ((float) (35)))};

	/// <summary>
	/// This static is shared with Tong_Page1_Member_Info_Clicked, which uses it to pick the leader
	/// click menu. It mirrors the last NoticeBtnStatus seen.
	/// </summary>
	[NonSerialized]
	public static bool IsTongLeader = false;
	
	/// <summary>
	/// It holds every instantiated member row so clear_member_info can destroy them before a new
	/// list is built.
	/// </summary>
	private global::System.Collections.ArrayList MemberInfoArr;
	
	/// <summary>
	/// set_self_info sets this to true when OcupationInt equals 1. tong_delete_btn_show_hide reads
	/// it.
	/// </summary>
	private bool NowPlayerIsLeader = false;
	
	/// <summary>
	/// order_member_info sets this to true when the list holds exactly one member. This enables the
	/// delete button for a leader.
	/// </summary>
	private bool TongMemberNumIsOne = false;
	
	/// <summary>
	/// A page of 7 rows at 0.32 apiece spans 7 × 0.32 = 2.24, which matches MemberInfoPageDis.
	/// </summary>
	public Tong_Page_On_Message_Come1()
	{
		this.MemberInfoEachDis = 0.32f;
		this.MemberInfoPageDis = 2.24f;
		this.EachPageInfoNum = 7;
	}

	public virtual void  Awake()
	{
		// The row list is created here, so clearing or building member rows before Awake would
		// fail on a null list.
		this.MemberInfoArr = new global::System.Collections.ArrayList();
		this.Common_param_function = Common_Param_function.Instance();
		// Every path is relative to its inspector-assigned root. If a child is missing, Find
		// returns null and reading .gameObject throws, which stops the rest of Awake.
		this.TongName = ((UnityEngine.Component) this.Tong_Info_Obj.transform.Find("Tong_Info_Title_Tong_Name_Box/Tong_Name_Value")).gameObject;
		this.TongName_bmp = ((UnityEngine.Component) this.Tong_Info_Obj.transform.Find("Tong_Info_Title_Tong_Name_Box/Tong_Main_Page_Tong_Type_Back2")).gameObject;
		// This box holds the level label and is slid sideways in set_tang_info so it sits just
		// after the name background.
		this.TongName_bmp_move = ((UnityEngine.Component) this.Tong_Info_Obj.transform.Find("Tong_Main_Page_Tong_Type_Back3")).gameObject;
		this.TongLevel = ((UnityEngine.Component) this.Tong_Info_Obj.transform.Find("Tong_Main_Page_Tong_Type_Back3/Tong_Level_Value")).gameObject;
		this.TongLeaderName = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Tong_Leader_Name_Value")).gameObject;
		this.TongMemberNum = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Tong_Member_Num_Value")).gameObject;
		this.TongExp = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Tong_Exp_Value")).gameObject;
		this.TongNotice = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Tong_Notice_Value")).gameObject;
		this.RoleName = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Person_Info_Name_Value")).gameObject;
		this.RoleDuty = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Person_Info_Duty_Value")).gameObject;
		this.RoleLevel = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Person_Info_Level_Value")).gameObject;
		this.RoleExploit = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Person_Info_Exploit_Value")).gameObject;
		this.RoleTodayExploit = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Person_Info_Today_Exploit_Value")).gameObject;
		this.RoleSalary = ((UnityEngine.Component) this.Self_Text_Obj.transform.Find("Person_Info_Salary_Value")).gameObject;
		this.EditNoticeBtn = ((UnityEngine.Component) this.Notice_Info_Obj.transform.Find("Tong_Main_Page_Edit_Notice_Btn")).gameObject;
		this.InviteSendNoticeBtn = ((UnityEngine.Component) this.Notice_Info_Obj.transform.Find("Tong_Main_Page_Invite_Send_Notice_Btn")).gameObject;
		this.InviteSendNoticeBtnText = ((UnityEngine.Component) this.InviteSendNoticeBtn.transform.Find("Tong_Main_Page_Invite_Send_Notice_Btn_Text")).gameObject;
		this.LeaveTongBtn = ((UnityEngine.Component) this.Self_Btn_Obj.transform.Find("Tong_Main_Page_Leave_Tong_Btn")).gameObject;
		this.LeaveTongBtnText = ((UnityEngine.Component) this.Self_Btn_Obj.transform.Find("Tong_Main_Page_Leave_Tong_Text")).gameObject;
		this.GetSalaryBtn = ((UnityEngine.Component) this.Self_Btn_Obj.transform.Find("Tong_Main_Page_Get_Salary_Btn")).gameObject;
		this.GetSalaryText = ((UnityEngine.Component) this.Self_Btn_Obj.transform.Find("Tong_Main_Page_Get_Salary_Text")).gameObject;
		this.DeleteTongBtn = ((UnityEngine.Component) this.Self_Btn_Obj.transform.Find("Tong_Main_Page_Tong_Delete_Btn")).gameObject;
		// The position is captured before any show or hide runs, so the value is the scene's own
		// z.
		this.DeleteTongBtnPosZ = this.DeleteTongBtn.transform.position.z;
		// Registers for tong_page_AutoFixCamera_set. Its payload is read by the handler below,
		// which takes a Notification.
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_page_AutoFixCamera_set");
	}

	private void  tong_page_AutoFixCamera_set(global::Notification e)
	{
		// The payload must unbox to an int. Only the value 1 acts, and it turns off automatic
		// placement on Self_Info_T's AutoFixScreen.
		int fix_type = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(((object) e.data));
		if (fix_type == 1)
			this.set_fix_screen_init(this.Self_Info_T);
	}

	private void  set_fix_screen_init(UnityEngine.Transform _trans)
	{
		// The component is fetched by type name, and Self_Info_T must carry an AutoFixScreen.
		AutoFixScreen _auto_fix = ((AutoFixScreen) ((UnityEngine.Component) _trans).GetComponent("AutoFixScreen"));
		_auto_fix.set_location_autoIsFalse();
	}

	/// <summary>
	/// Handles one event, choosing the handler by comparing EventThingsName with five fixed names.
	/// Any other name is ignored. For every name except Show, EventParam is the payload.
	/// </summary>
	public virtual void  tong_page_on_message_come1(global::haxe.lang.DynamicObject e)
	{
		object event_obj = e;
		object things_name = global::Reflect.field(event_obj, "EventThingsName");
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(things_name, "TongInfo"))
			this.set_tang_info(global::Reflect.field(event_obj, "EventParam"));
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(things_name, "NoticeInfo"))
			this.set_notice_info(global::Reflect.field(event_obj, "EventParam"));
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(things_name, "MemberInfo"))
		{
			object member_param = global::Reflect.field(event_obj, "EventParam");
			// Coerce turns the payload into a DynamicObject when it is not one already, so the
			// cast on the next line holds.
			if (!(member_param is global::haxe.lang.DynamicObject))
				member_param = global::Boo.Lang.Runtime.RuntimeServices.Coerce(member_param, typeof(global::haxe.lang.DynamicObject));
			this.set_member_info((global::haxe.lang.DynamicObject) member_param);
		}
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(things_name, "PersonalInfo"))
		{
			// Personal info is forwarded to page 5 first and then applied locally, so both pages
			// receive the same object.
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_page5_accept_set_self_info", global::Reflect.field(event_obj, "EventParam"));
			this.set_self_info(global::Reflect.field(event_obj, "EventParam"));
		}
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(things_name, "Show"))
		{
			// Show asks for small page 1 and selects the TongPageTip1 tip. It touches no labels
			// here.
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_small_page_show", ((object) (1)));
			NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", "TongPageTip1");
		}
	}

	/// <summary>
	/// Reads Name, Owner, Nums and Exp as strings and Level as an int, writes them to the header
	/// labels, then widens the name background to fit the name.
	/// </summary>
	private void  set_tang_info(object _data)
	{
		object data_value = _data;
		if (!(_data is global::haxe.lang.DynamicObject))
			data_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(data_value, typeof(global::haxe.lang.DynamicObject));
		global::haxe.lang.DynamicObject _dataobj = (global::haxe.lang.DynamicObject) data_value;
		object name_value = global::Reflect.field(_dataobj, "Name");
		if (!(name_value is string))
			name_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(name_value, typeof(string));
		string tong_name = (string) name_value;
		object owner_value = global::Reflect.field(_dataobj, "Owner");
		if (!(owner_value is string))
			owner_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(owner_value, typeof(string));
		string tong_leader_name = (string) owner_value;
		object nums_value = global::Reflect.field(_dataobj, "Nums");
		if (!(nums_value is string))
			nums_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(nums_value, typeof(string));
		string tong_members = (string) nums_value;
		object exp_value = global::Reflect.field(_dataobj, "Exp");
		if (!(exp_value is string))
			exp_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(exp_value, typeof(string));
		string tong_exp = (string) exp_value;
		int tong_level = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(_dataobj, "Level"));
		UnityEngine.TextMesh _text_mesh = (UnityEngine.TextMesh) this.TongName.GetComponent("TextMesh");
		_text_mesh.text = tong_name;
		// The width is measured after the new text is assigned, so the renderer bounds reflect the
		// new name.
		float Tong_Name_Len = this.TongName.transform.renderer.bounds.size.x;
		// A fixed margin is added to the measured width before it becomes the background's y
		// scale.
		Tong_Name_Len = Tong_Name_Len + 0.1539179f;
		UnityEngine.Vector3 temp_v3 = this.TongName_bmp.transform.localScale;
		temp_v3.y = Tong_Name_Len;
		this.TongName_bmp.transform.localScale = temp_v3;
		// The level box goes to the background's x plus its new y scale. With the background at x
		// 1.0 and a name 0.8 wide, the scale is 0.9539 and the box moves to x 1.9539.
		float move_x = this.TongName_bmp.transform.localPosition.x + this.TongName_bmp.transform.localScale.y;
		UnityEngine.Vector3 move_pos = this.TongName_bmp_move.transform.localPosition;
		move_pos.x = move_x;
		this.TongName_bmp_move.transform.localPosition = move_pos;
		_text_mesh = (UnityEngine.TextMesh) this.TongLeaderName.GetComponent("TextMesh");
		_text_mesh.text = tong_leader_name;
		_text_mesh = (UnityEngine.TextMesh) this.TongMemberNum.GetComponent("TextMesh");
		_text_mesh.text = tong_members;
		_text_mesh = (UnityEngine.TextMesh) this.TongLevel.GetComponent("TextMesh");
		_text_mesh.text = tong_level.ToString();
		_text_mesh = (UnityEngine.TextMesh) this.TongExp.GetComponent("TextMesh");
		_text_mesh.text = tong_exp;
	}

	/// <summary>
	/// Puts the notice text into a TextWarp component and has it reformat. A null payload throws at
	/// ToString.
	/// </summary>
	private void  set_notice_info(object _data)
	{
		string notice_text = _data.ToString();
		TextWarp _text_warp = ((TextWarp) (((TextWarp) (this.TongNotice.GetComponent("TextWarp")))));
		// The text is prefixed with a run of spaces before wrapping, which leaves room at the
		// start of the first line.
		_text_warp.or_text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("                ", notice_text);
		_text_warp.fomat_text();
	}

	/// <summary>
	/// Replaces the list: old rows are destroyed first, then Vos is laid out with Size as the row
	/// count.
	/// </summary>
	private void  set_member_info(global::haxe.lang.DynamicObject _data)
	{
		this.clear_member_info();
		this.order_member_info(global::Reflect.field(_data, "Vos"), global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(_data, "Size")));
	}

	/// <summary>
	/// Destroys every cached row and empties MemberInfoArr. Beforehand it resets the pager with the
	/// current row count.
	/// </summary>
	public virtual void  clear_member_info()
	{
		Page_Drag_New _page_drag = ((Page_Drag_New) (((Page_Drag_New) (this.DragObj.GetComponent("Page_Drag_New")))));
		int _menber_num = this.MemberInfoArr.Count;
		_page_drag.init_page_info(_menber_num, 1, this.MemberInfoPageDis);
		// The count is taken once, and index 0 is removed each pass. DestroyImmediate removes the
		// row at once rather than at frame end, so it is gone before new rows are instantiated.
		while (_menber_num > 0)
		{
			global::UnityEngine.Object.DestroyImmediate((UnityEngine.Object) (this.MemberInfoArr[0] as UnityEngine.GameObject));
			this.MemberInfoArr.RemoveAt(0);
			_menber_num--;
		}
	}

	/// <summary>
	/// Applies the player's own tong data. It fills six labels, colours and enables the salary
	/// button, shows the leader or member button set, records leadership, and finally refreshes the
	/// delete button.
	/// </summary>
	private void  set_self_info(object _data)
	{
		object data_value = _data;
		if (!(_data is global::haxe.lang.DynamicObject))
			data_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(data_value, typeof(global::haxe.lang.DynamicObject));
		global::haxe.lang.DynamicObject _dataobj = (global::haxe.lang.DynamicObject) data_value;
		object name_value = global::Reflect.field(_dataobj, "Name");
		if (!(name_value is string))
			name_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(name_value, typeof(string));
		string RoleName = (string) name_value;
		object duty_value = global::Reflect.field(_dataobj, "Ocupation");
		if (!(duty_value is string))
			duty_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(duty_value, typeof(string));
		string RoleDuty = (string) duty_value;
		// OcupationInt is the numeric duty. The value 1 marks the leader further down.
		int TongRoleDuty = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(_dataobj, "OcupationInt"));
		// Level, AllDevote and TodayDevote are turned to text with ToString, so a missing field
		// throws.
		string RoleLevel = global::Reflect.field(_dataobj, "Level").ToString();
		string RoleExploit = global::Reflect.field(_dataobj, "AllDevote").ToString();
		string RoleTodayExploit = global::Reflect.field(_dataobj, "TodayDevote").ToString();
		object salary_value = global::Reflect.field(_dataobj, "Salary");
		if (!(salary_value is string))
			salary_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(salary_value, typeof(string));
		string RoleSalary = (string) salary_value;
		// SalaryStatus decides whether the salary button is clickable.
		bool CanRecieveSalary = global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(global::Reflect.field(_dataobj, "SalaryStatus"));
		bool NoticeBtnStatus = global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(global::Reflect.field(_dataobj, "NoticeBtnStatus"));
		// NoticeBtnStatus alone decides IsTongLeader and the leader button set below. OcupationInt
		// is not used for this.
		if (NoticeBtnStatus)
			Tong_Page_On_Message_Come1.IsTongLeader = true;
		else
			Tong_Page_On_Message_Come1.IsTongLeader = false;
		UnityEngine.TextMesh _text_mesh = (UnityEngine.TextMesh) this.RoleName.GetComponent("TextMesh");
		_text_mesh.text = RoleName;
		_text_mesh = (UnityEngine.TextMesh) this.RoleDuty.GetComponent("TextMesh");
		_text_mesh.text = RoleDuty;
		_text_mesh = (UnityEngine.TextMesh) this.RoleLevel.GetComponent("TextMesh");
		_text_mesh.text = RoleLevel.ToString();
		_text_mesh = (UnityEngine.TextMesh) this.RoleExploit.GetComponent("TextMesh");
		_text_mesh.text = RoleExploit.ToString();
		_text_mesh = (UnityEngine.TextMesh) this.RoleTodayExploit.GetComponent("TextMesh");
		_text_mesh.text = RoleTodayExploit;
		_text_mesh = (UnityEngine.TextMesh) this.RoleSalary.GetComponent("TextMesh");
		_text_mesh.text = RoleSalary;
		// A yellow label with a visible button allows collecting the salary. A gray label with a
		// hidden button does not, and hiding the renderer is also what disables the click handlers
		// shown in the other files.
		if (CanRecieveSalary)
		{
			this.GetSalaryText.renderer.material = ((UnityEngine.Material) (this.Common_param_function.get_text_color("Yellow")));
			this.GetSalaryBtn.renderer.enabled = true;
		}
		else
		{
			this.GetSalaryText.renderer.material = ((UnityEngine.Material) (this.Common_param_function.get_text_color("Gray")));
			this.GetSalaryBtn.renderer.enabled = false;
		}
		// Only duty 1 changes NowPlayerIsLeader. Other values leave it unchanged.
		if (TongRoleDuty < 4)
		{
			if (TongRoleDuty == 1)
				this.NowPlayerIsLeader = true;
		}
		// With NoticeBtnStatus true, invite and edit are shown and leave is hidden; otherwise the
		// reverse. Exactly one of the two sets is visible.
		if (NoticeBtnStatus)
		{
			this.InviteSendNoticeBtn.renderer.enabled = true;
			this.InviteSendNoticeBtnText.renderer.enabled = true;
			this.EditNoticeBtn.renderer.enabled = true;
			this.LeaveTongBtn.renderer.enabled = false;
			this.LeaveTongBtnText.renderer.enabled = false;
		}
		else
		{
			this.InviteSendNoticeBtn.renderer.enabled = false;
			this.InviteSendNoticeBtnText.renderer.enabled = false;
			this.EditNoticeBtn.renderer.enabled = false;
			this.LeaveTongBtn.renderer.enabled = true;
			this.LeaveTongBtnText.renderer.enabled = true;
		}
		// The delete button is re-evaluated here because NowPlayerIsLeader may have just changed.
		this.tong_delete_btn_show_hide();
	}

	/// <summary>
	/// Sets the delete button to one of three states. A leader with one member gets an enabled
	/// button, yellow text and no lock. A leader with more members gets a hidden button renderer,
	/// gray text and the lock. A non-leader has everything hidden and the button moved to z = -10.
	/// </summary>
	private void  tong_delete_btn_show_hide()
	{
		UnityEngine.Transform lock_text = this.DeleteTongBtn.transform.Find("Tong_Main_Page_Tong_Delete_Lock_Btn");
		UnityEngine.Transform delete_btn_text = this.DeleteTongBtn.transform.Find("Tong_Main_Page_Tong_Delete_Text");
		if (this.NowPlayerIsLeader)
		{
			this.DeleteTongBtn.renderer.enabled = true;
			UnityEngine.Vector3 btn_pos = this.DeleteTongBtn.transform.position;
			// The z saved in Awake is restored, which undoes any earlier move to -10 by the
			// non-leader branch.
			btn_pos.z = this.DeleteTongBtnPosZ;
			this.DeleteTongBtn.transform.position = btn_pos;
			if (this.TongMemberNumIsOne)
			{
				this.DeleteTongBtn.renderer.enabled = true;
				delete_btn_text.renderer.enabled = true;
				lock_text.renderer.enabled = false;
				delete_btn_text.renderer.material = ((UnityEngine.Material) (this.Common_param_function.get_text_color("Yellow")));
			}
			else
			{
				this.DeleteTongBtn.renderer.enabled = false;
				delete_btn_text.renderer.enabled = true;
				lock_text.renderer.enabled = true;
				delete_btn_text.renderer.material = ((UnityEngine.Material) (this.Common_param_function.get_text_color("Gray")));
			}
		}
		else
		{
			this.DeleteTongBtn.renderer.enabled = false;
			delete_btn_text.renderer.enabled = false;
			lock_text.renderer.enabled = false;
			// The button is moved to z = -10 along with hiding its renderers.
			int temp_z = -10;
			UnityEngine.Vector3 temp_v3 = this.DeleteTongBtn.transform.position;
			temp_v3.z = temp_z;
			this.DeleteTongBtn.transform.position = temp_v3;
		}
	}

	/// <summary>
	/// Sets up the pager and instantiates TotalNum rows from the array, one MemberInfoEachDis
	/// apart. It then records whether the tong has one member and refreshes the delete button.
	/// </summary>
	public virtual void  order_member_info(object member_info_arr, int TotalNum)
	{
		// Pages are the ceiling of TotalNum / 7: 15 members give ceil(2.14) = 3 pages, 7 give 1,
		// and 0 give 0.
		int _drag_pages = (int) global::UnityEngine.Mathf.Ceil(global::UnityScript.Lang.UnityBuiltins.parseFloat(TotalNum.ToString()) / global::UnityScript.Lang.UnityBuiltins.parseFloat(this.EachPageInfoNum.ToString()));
		Page_Drag_New _page_drag = ((Page_Drag_New) (((Page_Drag_New) (this.DragObj.GetComponent("Page_Drag_New")))));
		_page_drag.init_page_info(_drag_pages, 1, this.MemberInfoPageDis);
		int i = 0;
		UnityEngine.Vector3 _begin_pos = this.MemberInfoStartPoint.transform.localPosition;
		// TotalNum drives the loop, so the array must hold at least that many entries.
		while (i < TotalNum)
		{
			object info_arr = member_info_arr;
			// The array is re-coerced on each pass. Each entry is read by index and coerced to a
			// DynamicObject.
			if (!(member_info_arr is global::Array))
				info_arr = global::Boo.Lang.Runtime.RuntimeServices.Coerce(info_arr, typeof(global::Array));
			object info_value = global::HxArray.getChildByIndex((global::Array) info_arr, i);
			if (!(info_value is global::haxe.lang.DynamicObject))
				info_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(info_value, typeof(global::haxe.lang.DynamicObject));
			global::haxe.lang.DynamicObject _member_info = (global::haxe.lang.DynamicObject) info_value;
			this.form_member_info(_member_info, _begin_pos);
			// Each row sits 0.32 higher in y than the previous one, measured from
			// MemberInfoStartPoint's local position.
			_begin_pos.y = _begin_pos.y + this.MemberInfoEachDis;
			i++;
		}
		// This only ever sets the flag to true. A list of zero or several members leaves it
		// unchanged.
		if (TotalNum == 1)
			this.TongMemberNumIsOne = true;
		this.tong_delete_btn_show_hide();
	}

	/// <summary>
	/// Builds one row from the MemberInfo prefab, makes it drag with DragObj, records it in
	/// MemberInfoArr, places it, passes its data to its click component, and fills its six labels.
	/// </summary>
	private void  form_member_info(global::haxe.lang.DynamicObject member_info, UnityEngine.Vector3 _pos)
	{
		UnityEngine.GameObject tong_page1_member_info_obj = (UnityEngine.GameObject) global::UnityEngine.Object.Instantiate(this.MemberInfo, _pos, global::UnityEngine.Quaternion.identity);
		Button_Move_New _this_button_move = ((Button_Move_New) (((Button_Move_New) (tong_page1_member_info_obj.GetComponentInChildren(typeof(Button_Move_New))))));
		_this_button_move.set_drag_back(this.DragObj);
		// The row's Button_Move_New forwards drags to DragObj, so dragging a row scrolls the whole
		// list.
		_this_button_move.set_back_can_drag(true);
		this.MemberInfoArr.Add(tong_page1_member_info_obj);
		// The row is first parented beside MemberInfoStartPoint so _pos is applied in that local
		// space. Assigning transform.parent to DragObj next keeps the world position, so the row
		// joins the scrolling container in place.
		tong_page1_member_info_obj.transform.parent = this.MemberInfoStartPoint.transform.parent;
		tong_page1_member_info_obj.transform.localPosition = _pos;
		tong_page1_member_info_obj.transform.parent = this.DragObj.transform;
		// The click component receives the member's id, name, AllDevote and TodayDevote, which it
		// posts when the row is clicked.
		Tong_Page1_Member_Info_Clicked _tong_page1_member_info_clicked = (Tong_Page1_Member_Info_Clicked) tong_page1_member_info_obj.GetComponentInChildren(typeof(Tong_Page1_Member_Info_Clicked));
		int member_id = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(member_info, "PlayerId"));
		object member_name = global::Reflect.field(member_info, "Name");
		if (!(member_name is string))
			member_name = global::Boo.Lang.Runtime.RuntimeServices.Coerce(member_name, typeof(string));
		_tong_page1_member_info_clicked.set_player_info(member_id, (string) member_name, global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(member_info, "AllDevote")), global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(member_info, "TodayDevote")));
		// The labels are found by child name. A missing child gives null and throws when its
		// TextMesh is read.
		UnityEngine.Transform login_time = tong_page1_member_info_obj.transform.Find("Tong_Player_Info_Last_Login_Time");
		UnityEngine.Transform total_exploit = tong_page1_member_info_obj.transform.Find("Tong_Player_Info_Total_Exploit");
		UnityEngine.Transform today_exploit = tong_page1_member_info_obj.transform.Find("Tong_Player_Info_Today_Exploit");
		UnityEngine.Transform level = tong_page1_member_info_obj.transform.Find("Tong_Player_Info_Level");
		UnityEngine.Transform duty = tong_page1_member_info_obj.transform.Find("Tong_Player_Info_Duty");
		UnityEngine.Transform name = tong_page1_member_info_obj.transform.Find("Tong_Player_Info_Name");
		UnityEngine.TextMesh _text_mesh = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (login_time.GetComponent("TextMesh")))));
		// LoginTime, AllDevote, TodayDevote, Level and Ocupation are shown through ToString. Only
		// Name is coerced to a string.
		_text_mesh.text = global::Reflect.field(member_info, "LoginTime").ToString();
		_text_mesh = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (total_exploit.GetComponent("TextMesh")))));
		_text_mesh.text = global::Reflect.field(member_info, "AllDevote").ToString();
		_text_mesh = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (today_exploit.GetComponent("TextMesh")))));
		_text_mesh.text = global::Reflect.field(member_info, "TodayDevote").ToString();
		_text_mesh = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (level.GetComponent("TextMesh")))));
		_text_mesh.text = global::Reflect.field(member_info, "Level").ToString();
		_text_mesh = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (duty.GetComponent("TextMesh")))));
		_text_mesh.text = global::Reflect.field(member_info, "Ocupation").ToString();
		_text_mesh = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (name.GetComponent("TextMesh")))));
		object name_value = global::Reflect.field(member_info, "Name");
		if (!(name_value is string))
			name_value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(name_value, typeof(string));
		_text_mesh.text = (string) name_value;
	}

}
