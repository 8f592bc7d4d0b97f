/*
 * Drives page 5 of the tong screen: the join-request list with accept and reject buttons per row,
 * the guild message text, and a title block holding the player's own tong and role info. Awake
 * registers two notification handlers, and tong_page_on_message_come5 routes incoming events by
 * their EventThingsName. A "Show" event rebuilds the title block through deleteTitle and then
 * initTitle. initTitle caches the child groups that the self-info handler reads, so self-info
 * notifications do nothing until it has run. The request rows are kept in RequestJoinArr and
 * rebuilt from scratch on every MemberInfo event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class Tong_Page_5_Accept : MonoBehaviour {

	/// <summary>
	/// The title clone is positioned from this anchor, pushed 3 units further along z, and then
	/// parented to it.
	/// </summary>
	public Transform m_titlePostion;
	public Transform m_announcementPostion;
	public Transform m_applyPlayerElement;
	/// <summary>
	/// Request rows are parented here and laid out upward from its position.
	/// </summary>
	public Transform m_page1StartPostion;
	public Transform m_page2StartPostion;
	private Transform Self_Info_T;
	/// <summary>
	/// Holds the row Transforms built by initPlayerApply so that the next refresh can destroy them.
	/// </summary>
	public ArrayList RequestJoinArr;

	/// <summary>
	/// Rows are moved here just before they are destroyed.
	/// </summary>
	private Vector3 ClearPos = new Vector3 (-100, -100, -100);

	private GameObject TongLeaderName;
	private GameObject TongMemberNum;
	private GameObject TongLevel;
	private GameObject TongExp;
	private GameObject TongNotice;
	private GameObject RoleName;
	private GameObject RoleDuty;
	private GameObject RoleLevel;
	private GameObject RoleExploit;
	private GameObject RoleTodayExploit;
	private GameObject RoleSalary;
	private GameObject InviteSendNoticeBtn;
	private GameObject InviteSendNoticeBtnText;
	private GameObject EditNoticeBtn;
	private GameObject EditNoticeBtnText;
	private GameObject LeaveTongBtn;
	private GameObject LeaveTongBtnText;
	private GameObject GetSalaryBtn;
	private GameObject GetSalaryText;
	private GameObject DeleteTongBtn;
	/// <summary>
	/// The delete button's z as found in the title clone; leaders get it restored, and everyone
	/// else is pushed to z -10.
	/// </summary>
	private float DeleteTongBtnPosZ;
	
	[NonSerialized]
	public static bool IsTongLeader;
	private bool NowPlayerIsLeader;
	private bool TongMemberNumIsOne;

	private Common_Param_function Common_param_function;

	public Transform m_messageText;
	private GameObject Self_Text_Obj;
	private GameObject Notice_Info_Obj;
	private GameObject Self_Btn_Obj;
	private bool isInit;
	private GameObject title;

	/// <summary>
	/// Each registered name matches one of the private handler methods below.
	/// </summary>
	public virtual void Awake(){
		Common_param_function = Common_Param_function.Instance ();
		RequestJoinArr = new ArrayList ();

		NotificationCenter.DefaultCenter ().AddObserver (this, "tong_page_AutoFixCamera_set");
		NotificationCenter.DefaultCenter ().AddObserver (this, "tong_page5_accept_set_self_info");
	}
	private void tong_page_AutoFixCamera_set (Notification e) {
		// Acts only for page index 5, and only after initTitle has set Self_Info_T.
		if (Boo.Lang.Runtime.RuntimeServices.UnboxInt32 (e.data) == 5 && Self_Info_T != null) {
			set_fix_screen_init (Self_Info_T);
		}
	}
	/// <summary>
	/// Events other than the four names listed are ignored, and "Hide" currently does nothing.
	/// </summary>
	public virtual void tong_page_on_message_come5(haxe.lang.DynamicObject e){
		object data = e as object;
		object eventType = Reflect.field (data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (eventType, "MemberInfo")) {
			
			initPlayerApply ((haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce (data, typeof(haxe.lang.DynamicObject)));
		}else if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator (eventType, "Show")){
			
			// The old title has to go before a new one is made, otherwise a second object named
			// page5Title would exist and deleteTitle could find the wrong one.
			deleteTitle ();
			initTitle ();
			// Posts this page's index, 5, followed by the tip key for this page.
			NotificationCenter.DefaultCenter ().PostNotification(this, "tong_small_page_show", 5);
			NotificationCenter.DefaultCenter ().PostNotification(this,"on_tip_type_btn_clicked","TongPageTip5");
		}else if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator (eventType, "DynamicInfo")){
			
			initGuildMessage ((haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce (data, typeof(haxe.lang.DynamicObject)));
		}else if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator (eventType, "Hide")){
			
		}
	}
	public virtual void initPlayerApply(haxe.lang.DynamicObject _data){
		
		Tong_Page_5_Accept btn = this;
		// Old rows are destroyed first, so the list shows exactly the entries of this event.
		btn.clear_request_join_array ();
		object data = Reflect.field (_data, "EventParam");
		int temp_len = HxArray.getLength ((Array) data);
		
		Slip t = (Slip)GameObject.Find ("Tong_Main_Page5_cut_bg").GetComponent ("Slip");
		// The scroll extent grows by 0.34 per request; for example, 3 requests give 1.02, and an
		// empty list gives 0 with no rows built.
		t.set_end_edge_pos_dis (new Vector3 (0, (temp_len*0.34f), 0));
		
		for(int i = 0; i < temp_len; i ++){
			
			// Each row is placed in world space after parenting, with x taken from the anchor and
			// y = anchor y + i*0.34, so row 2 sits 0.68 above the anchor. z keeps the value from
			// the instantiated prefab.
			Transform element = ((Transform)UnityEngine.Object.Instantiate(m_applyPlayerElement));
			element.parent = m_page1StartPostion;
			Vector3 elementPos = element.transform.position;
			elementPos.x = m_page1StartPostion.position.x;
			element.transform.position = elementPos;
			elementPos = element.transform.position;
			elementPos.y = m_page1StartPostion.position.y + (i*0.34f);
			element.transform.position = elementPos;
			
			object temp = HxArray.getChildByIndex((Array) data, i);
			object temp_name = Reflect.field (temp, "Name");
			string temp_n = (string) Boo.Lang.Runtime.RuntimeServices.Coerce (temp_name, typeof(string));
			int temp_level = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(  Reflect.field (temp, "Level"))  ;
			int temp_id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(  Reflect.field (temp, "Id")) ;
			
			
			Transform r = element.Find("Page5_Apply_Player_Name_Text");
			ColorTextMain c = (ColorTextMain)r.GetComponent("ColorTextMain");
			c.change_text(temp_n);
			
			
			Transform levelTr = element.Find("Page5_Element_Player_Level_Text");
			TextMesh g = (TextMesh)levelTr.GetComponent("TextMesh");
			// Adding the empty string turns the integer level into its text form.
			g.text = Boo.Lang.Runtime.RuntimeServices.op_Addition (temp_level, String.Empty);
			
			
			Transform okTr = element.Find("Tong_List_Element_Button_BG_OK");
			Tong_Apply_Guild_Button okButton = (Tong_Apply_Guild_Button)okTr.GetComponent("Tong_Apply_Guild_Button");
			// The OK and NO buttons both receive the same player id.
			okButton.setPlayerID(temp_id);
			
			Transform noTr = element.Find("Tong_List_Element_Button_BG_NO");
			Tong_Apply_Guild_Button noButton = (Tong_Apply_Guild_Button)noTr.GetComponent("Tong_Apply_Guild_Button");
			noButton.setPlayerID(temp_id);
			
			
			RequestJoinArr.Add(element);
			
			
		}
	}
	/// <summary>
	/// Assumes every entry is a live Transform, since a null entry would throw. The list is
	/// replaced afterwards instead of being cleared.
	/// </summary>
	private void clear_request_join_array(){
		
		int temp_len = RequestJoinArr.Count;
		for(int i = 0; i < temp_len; i++){
			Transform tr = RequestJoinArr[i] as Transform;
			tr.position = ClearPos;
			UnityEngine.Object.DestroyImmediate(tr.gameObject);
		}
		RequestJoinArr = new ArrayList ();
	}
	/// <summary>
	/// EventParam is coerced to a string and shown as the message.
	/// </summary>
	public virtual void initGuildMessage(haxe.lang.DynamicObject _data){
		
		object data = Reflect.field (_data, "EventParam");
		string temp = (string) Boo.Lang.Runtime.RuntimeServices.Coerce (data, typeof(string));
		ColorTextMain colorText = (ColorTextMain)m_messageText.GetComponent("ColorTextMain");
		colorText.change_text(temp);
		
		Slip t = (Slip)GameObject.Find ("Tong_Main_Page5_cut2_bg").GetComponent ("Slip");
		// Must run after change_text, because the scroll extent is taken from the text height that
		// results.
		t.set_end_edge_pos_dis (new Vector3 (0, colorText.FontTotalHeight, 0));
		
		
	}
	/// <summary>
	/// Destroys each child of _v immediately while enumerating it.
	/// </summary>
	private void delete_all(Transform _v){
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(_v);
		while (enumerator.MoveNext()){
			object current = enumerator.Current;
			Transform child = (Transform) Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(Transform));
			UnityEngine.Object.DestroyImmediate(child.gameObject);
			UnityScript.Lang.UnityRuntimeServices.Update(enumerator, child);
		}
	}
	public virtual void deleteTitle(){
		GameObject titleObj = GameObject.Find("page5Title");
		// A missing object is skipped, as happens on the first Show, when neither one exists yet.
		if (titleObj != null) {
			UnityEngine.Object.DestroyImmediate(titleObj);
		}
		GameObject announcementObj = GameObject.Find("page5Announcement");
		if (announcementObj != null) {
			UnityEngine.Object.DestroyImmediate(announcementObj);
		}
	}
	private void set_fix_screen_init(Transform _trans){
		AutoFixScreen g = (AutoFixScreen)_trans.GetComponent("AutoFixScreen");
		// Calls set_location_autoIsFalse on the title's AutoFixScreen component.
		g.set_location_autoIsFalse();
	}
	public virtual void initTitle(){
		// Set first; this flag enables tong_page5_accept_set_self_info.
		isInit = true;
		GameObject selfInfoFix = GameObject.Find("Self_Info_Fix");
		// Clones the scene object named Self_Info_Fix, so that object has to exist when Show
		// arrives.
		this.title = ((GameObject)UnityEngine.Object.Instantiate(selfInfoFix)).gameObject;
		Vector3 titlePos = this.title.transform.position;
		titlePos.x = m_titlePostion.position.x;
		titlePos.y = m_titlePostion.position.y;
		titlePos.z = m_titlePostion.position.z+3;
		this.title.transform.position = titlePos;
		// deleteTitle looks the title up under this name.
		this.title.name = "page5Title";

		this.title.transform.parent = m_titlePostion;
		Self_Info_T = title.transform;

		// These three groups are cached for the self-info handler to search.
		Self_Text_Obj = Self_Info_T.Find ("Self_Info/Text").gameObject;
		Notice_Info_Obj = Self_Info_T.Find ("Self_Info/Notice_Info").gameObject;

		Self_Btn_Obj = Self_Info_T.Find ("Self_Info/Btn").gameObject;
	}
	private void tong_page5_accept_set_self_info(Notification e){
		// Notifications that arrive before initTitle has run are dropped.
		if (isInit) {

			TongLeaderName = Self_Text_Obj.transform.Find("Tong_Leader_Name_Value").gameObject;
			TongMemberNum = Self_Text_Obj.transform.Find("Tong_Member_Num_Value").gameObject;
			TongExp = Self_Text_Obj.transform.Find("Tong_Exp_Value").gameObject;
			TongNotice = Self_Text_Obj.transform.Find("Tong_Notice_Value").gameObject;

			RoleName = Self_Text_Obj.transform.Find("Person_Info_Name_Value").gameObject;
			RoleDuty = Self_Text_Obj.transform.Find("Person_Info_Duty_Value").gameObject;
			RoleLevel = Self_Text_Obj.transform.Find("Person_Info_Level_Value").gameObject;
			RoleExploit = Self_Text_Obj.transform.Find("Person_Info_Exploit_Value").gameObject;
			RoleTodayExploit = Self_Text_Obj.transform.Find("Person_Info_Today_Exploit_Value").gameObject;
			RoleSalary = Self_Text_Obj.transform.Find("Person_Info_Salary_Value").gameObject;

			EditNoticeBtn = Notice_Info_Obj.transform.Find("Tong_Main_Page_Edit_Notice_Btn").gameObject;
			InviteSendNoticeBtn = Notice_Info_Obj.transform.Find("Tong_Main_Page_Invite_Send_Notice_Btn").gameObject;

			InviteSendNoticeBtnText = InviteSendNoticeBtn.transform.Find("Tong_Main_Page_Invite_Send_Notice_Btn_Text").gameObject;

			LeaveTongBtn = Self_Btn_Obj.transform.Find("Tong_Main_Page_Leave_Tong_Btn").gameObject;
			LeaveTongBtnText = Self_Btn_Obj.transform.Find("Tong_Main_Page_Leave_Tong_Text").gameObject;
			GetSalaryBtn = Self_Btn_Obj.transform.Find("Tong_Main_Page_Get_Salary_Btn").gameObject;
			GetSalaryText = Self_Btn_Obj.transform.Find("Tong_Main_Page_Get_Salary_Text").gameObject;
			DeleteTongBtn = Self_Btn_Obj.transform.Find("Tong_Main_Page_Tong_Delete_Btn").gameObject;
			// Captured on every call, from the current title clone.
			DeleteTongBtnPosZ = DeleteTongBtn.transform.position.z;

			object _data_params = e.data as object;
			haxe.lang.DynamicObject _data = (haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce (_data_params, typeof(haxe.lang.DynamicObject));

			object tempName = Reflect.field (_data, "Name");
			string temp_name = (string) Boo.Lang.Runtime.RuntimeServices.Coerce (tempName, typeof(string));

			object tempOcupation = Reflect.field (_data, "Ocupation");
			string temp_ocupation = (string) Boo.Lang.Runtime.RuntimeServices.Coerce (tempOcupation, typeof(string));
			
			int _data_ocupation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(  (Reflect.field(_data,"OcupationInt"))) ;
			// Level and the two devote values are converted with ToString, while Name, Ocupation
			// and Salary are coerced to strings.
			string temp_level = (Reflect.field(_data,"Level")).ToString();
			string temp_allDevote = (Reflect.field(_data,"AllDevote")).ToString();
			string temp_todayDevote = (Reflect.field(_data,"TodayDevote")).ToString();
			object tempSalary = Reflect.field (_data, "Salary");
			string temp_salary = (string) Boo.Lang.Runtime.RuntimeServices.Coerce (tempSalary, typeof(string));
			bool temp_salaryStatus = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean((Reflect.field(_data,"SalaryStatus")));
			bool temp_noticeBtnStatus = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean((Reflect.field(_data,"NoticeBtnStatus")));
			// Only the NoticeBtnStatus flag decides IsTongLeader.
			if (temp_noticeBtnStatus) {
				IsTongLeader = true;
			}
			else {
				IsTongLeader = false;
			}

			TextMesh textMesh = (TextMesh)RoleName.GetComponent("TextMesh");
			textMesh.text = (string) temp_name;

			textMesh = (TextMesh)RoleDuty.GetComponent("TextMesh");
			textMesh.text = (string) temp_ocupation;

			textMesh = (TextMesh)RoleLevel.GetComponent("TextMesh");
			textMesh.text = temp_level.ToString();

			textMesh = (TextMesh)RoleExploit.GetComponent("TextMesh");
			textMesh.text = temp_allDevote.ToString();
			
			textMesh = (TextMesh)RoleTodayExploit.GetComponent("TextMesh");
			textMesh.text = temp_todayDevote;

			textMesh = (TextMesh)RoleSalary.GetComponent("TextMesh");
			textMesh.text = temp_salary;

			// When SalaryStatus is true the text turns yellow and the button shows; otherwise the
			// text turns gray and the button hides.
			if (temp_salaryStatus) {
				GetSalaryText.renderer.material = Common_param_function.get_text_color("Yellow");
				GetSalaryBtn.renderer.enabled = true;
			}
			else {
				GetSalaryText.renderer.material = Common_param_function.get_text_color("Gray");
				GetSalaryBtn.renderer.enabled = false;
			}

			// Only OcupationInt 1 sets NowPlayerIsLeader to true, and any other value leaves its
			// current value unchanged.
			if (_data_ocupation < 4) {
				if (_data_ocupation == 1) {
					NowPlayerIsLeader = true;
				}
			}


			// With notice rights the invite and edit controls show and the leave controls hide;
			// without them it is the other way round.
			if (temp_noticeBtnStatus) {
				InviteSendNoticeBtn.renderer.enabled = true;
				InviteSendNoticeBtnText.renderer.enabled = true;
				EditNoticeBtn.renderer.enabled = true;
				LeaveTongBtn.renderer.enabled = false;
				LeaveTongBtnText.renderer.enabled = false;

			}
			else {
				InviteSendNoticeBtn.renderer.enabled = false;
				InviteSendNoticeBtnText.renderer.enabled = false;
				EditNoticeBtn.renderer.enabled = false;
				LeaveTongBtn.renderer.enabled = true;
				LeaveTongBtnText.renderer.enabled = true;
			}
			// Runs last, because it reads the NowPlayerIsLeader value set above.
			tong_delete_btn_show_hide();
		}
	}

	/// <summary>
	/// For a leader, the button's z goes back to the captured value, and its visibility then
	/// depends on TongMemberNumIsOne. For anyone else, the button, its text and its lock all hide,
	/// and the button moves to z -10.
	/// </summary>
	private void tong_delete_btn_show_hide () {
		Transform DeleteTongLockBtn = DeleteTongBtn.transform.Find ("Tong_Main_Page_Tong_Delete_Lock_Btn");
		Transform DeleteTongText = DeleteTongBtn.transform.Find ("Tong_Main_Page_Tong_Delete_Text");
		if (NowPlayerIsLeader) {
			DeleteTongBtn.renderer.enabled = true;
			float temp_pos_z =  DeleteTongBtnPosZ;
			Vector3 _pos = DeleteTongBtn.transform.position;
			_pos.z =  temp_pos_z;
			DeleteTongBtn.transform.position = _pos;
			if (TongMemberNumIsOne) {
				DeleteTongBtn.renderer.enabled = true;
			}
			else {
				DeleteTongBtn.renderer.enabled = false;
			}
		}
		else {
			DeleteTongBtn.renderer.enabled = false;
			DeleteTongText.renderer.enabled = false;
			DeleteTongLockBtn.renderer.enabled = false;
			
			int temp_pos_z = -10;
			Vector3 _pos = DeleteTongBtn.transform.position;
			_pos.z =  temp_pos_z;
			DeleteTongBtn.transform.position = _pos;
		}
	}


}
