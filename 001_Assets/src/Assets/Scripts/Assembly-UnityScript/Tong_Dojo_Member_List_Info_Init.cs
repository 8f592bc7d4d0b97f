/*
 * Builds a draggable, paged list of member rows and reuses row objects between calls. Awake caches
 * the show position and creates the row store. Each init first hides every stored row, then
 * refills stored rows in order and creates new rows from MemeberPre only for members beyond the
 * stored count. Rows are stacked upward from the show anchor by MemberInfoHeight, and the entry
 * whose Id equals SHUserInfo.UserId is skipped. Page_Drag_New receives the page count ceil(member
 * count / 6) before the refill.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Member_List_Info_Init : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject MemeberPre;
    /// <summary>
    /// Holds every row object ever created here. Rows are moved away, never destroyed, so the list
    /// only grows.
    /// </summary>
    private System.Collections.ArrayList MemeberListArr;
    public UnityEngine.GameObject MemeberListShowPosObj;
    public UnityEngine.GameObject MemeberListDragBackObj;
    private UnityEngine.Vector3 MemeberListShowPos;
    private UnityEngine.Vector3 MemeberListDragBackOrginPos;
    /// <summary>
    /// Vertical gap between rows in world units; each placed row raises the next position by 0.66.
    /// </summary>
    private float MemberInfoHeight;
    private float EachPageDis;
    /// <summary>
    /// Used only for the page count; rows are not split across pages here, only stacked.
    /// </summary>
    private int MaxMemberNumPerPage;
    /// <summary>
    /// Rows not used in the current fill are parked at (-100, -100, -100).
    /// </summary>
    private UnityEngine.Vector3 InvisiblePos;
    public Tong_Dojo_Member_List_Info_Init()
    {
        MemberInfoHeight = 0.66f;
        EachPageDis = 3.33f;
        MaxMemberNumPerPage = 6;
        InvisiblePos = new UnityEngine.Vector3((float)(-100), (float)(-100), (float)(-100));
    }
    public virtual void Awake()
    {
        MemeberListShowPos = MemeberListShowPosObj.transform.position;
        MemeberListDragBackOrginPos = MemeberListDragBackObj.transform.localPosition;
        // Must run before tong_dojo_page_member_list_init, which reads and adds to this list.
        MemeberListArr = new System.Collections.ArrayList();
    }
    public virtual void tong_dojo_page_member_list_init(haxe.lang.DynamicObject e)
    {
        Tong_Dojo_Member_List_Info_Init acc = this;
        var _progress = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(e, "Progress"));
        // Progress 20 or less allows the require-help buttons to light; above 20 they are all
        // switched off.
        bool if_living = _progress <= 20;
        
		object memberInfoField = Reflect.field(e, "MemberInfo");
		object _member_info_arr = memberInfoField;
		if (!(memberInfoField is Array))
		    memberInfoField = Boo.Lang.Runtime.RuntimeServices.Coerce(memberInfoField, typeof(Array));
		int _member_info_len = HxArray.getLength((Array)memberInfoField);
		// Example: 13 members give ceil(13 / 6.0) = 3 pages, and 0 members give 0 pages.
		var _each_page_arr_len = (int)UnityEngine.Mathf.Ceil(UnityScript.Lang.UnityBuiltins.parseFloat(_member_info_len.ToString()) / UnityScript.Lang.UnityBuiltins.parseFloat(MaxMemberNumPerPage.ToString()));
		Page_Drag_New _page = MemeberListDragBackObj.GetComponent("Page_Drag_New") as Page_Drag_New;
		// Passing the current page keeps the drag on the same page across refreshes.
		_page.init_page_info(_each_page_arr_len, _page.get_now_page(), EachPageDis);
		// Hiding all rows first means any stored row not refilled below stays out of view.
		acc.member_list_init();
//		开始填充
		MemeberListDragBackObj.transform.position = MemeberListShowPosObj.transform.position;
		// Resets the running row position to the anchor, since the previous fill left it raised.
		MemeberListShowPos = MemeberListShowPosObj.transform.position;
		
		var _last_page_total = MemeberListArr.Count;
		// Negative when members drop below the stored row count; the second loop then does not run
		// and the extra rows stay hidden.
		var _remain_total = _member_info_len - _last_page_total;
		
		int _parse_num = 0;
		var j = 0;
		// j picks the stored row and _parse_num the member entry. A skipped own entry still uses
		// up a j, so that stored row stays at InvisiblePos for this call.
		for (; j < _last_page_total && j < _member_info_len; j++)
		{
			object memberArr = _member_info_arr;
			if (!(_member_info_arr is Array))
			    memberArr = Boo.Lang.Runtime.RuntimeServices.Coerce(memberArr, typeof(Array));
			object rawInfo = HxArray.getChildByIndex((Array)memberArr, _parse_num);
			if (!(rawInfo is haxe.lang.DynamicObject))
			    rawInfo = Boo.Lang.Runtime.RuntimeServices.Coerce(rawInfo, typeof(haxe.lang.DynamicObject));
			haxe.lang.DynamicObject player_info_obj = (haxe.lang.DynamicObject)rawInfo;
//			首先自己为道馆馆主，不应该显示自己
			var _pid = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(player_info_obj, "Id"));
			// The player viewing the list is not drawn as a row.
			if (_pid == SHUserInfo.UserId)
			{
				_parse_num += 1;
				continue;
			}
//			规则为首先现有ui填充，不够的话new ui
			UnityEngine.GameObject this_one = MemeberListArr[j] as UnityEngine.GameObject;
			acc.dojo_member_info_init(player_info_obj, this_one, if_living);
			this_one.transform.position = MemeberListShowPos;
			// Example: an anchor y of 1.0 places rows at 1.0, 1.66, 2.32 and so on.
			MemeberListShowPos.y = MemeberListShowPos.y + MemberInfoHeight;
			_parse_num += 1;
		}
		j = 0;
		// Runs count minus stored rows times, continuing from _parse_num where the first loop
		// stopped.
		for (; j < _remain_total; j++)
		{
			object memberArr1 = _member_info_arr;
			if(!(_member_info_arr is Array))
			    memberArr1 = Boo.Lang.Runtime.RuntimeServices.Coerce(memberArr1, typeof(Array));
			object rawInfo1 = HxArray.getChildByIndex((Array)memberArr1, _parse_num);
			if(!(rawInfo1 is haxe.lang.DynamicObject))
			    rawInfo1 = Boo.Lang.Runtime.RuntimeServices.Coerce(rawInfo1, typeof(haxe.lang.DynamicObject));
			haxe.lang.DynamicObject player_info_obj1 = (haxe.lang.DynamicObject)rawInfo1;
			var _pid1 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(player_info_obj1, "Id"));
			if(_pid1 == SHUserInfo.UserId)
			{
				_parse_num += 1;
				continue;
			}
			// The new row is created at the current stack position and parented to the drag back
			// object, so it moves with the drag.
			UnityEngine.GameObject new_tong_dojo_member_info = UnityEngine.Object.Instantiate(MemeberPre, MemeberListShowPos, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
			new_tong_dojo_member_info.transform.parent = MemeberListDragBackObj.transform;
			acc.dojo_member_info_init(player_info_obj1, new_tong_dojo_member_info, if_living);
			MemeberListShowPos.y = MemeberListShowPos.y + MemberInfoHeight;
			// Stored so the next init reuses this row instead of creating a new one.
			MemeberListArr.Add(new_tong_dojo_member_info);
			_parse_num += 1;
		}
    }
    /// <summary>
    /// Writes one member's name, progress, state text and button states into a row, and gives both
    /// buttons the member's Id and the drag back object.
    /// </summary>
    private void dojo_member_info_init(haxe.lang.DynamicObject _data, UnityEngine.GameObject _pre, bool require_help_btn_light)
    {
        object rawName = Reflect.field(_data, "Name");
		if(!(rawName is string))
		    rawName = Boo.Lang.Runtime.RuntimeServices.Coerce(rawName, typeof(string));
        var _name = (string)rawName;
        var _progress = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "Progress"));
        // Progress is clamped for display, so 25 shows as "20".
        if (( _progress > 20))
            _progress = 20;
        var _online = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_data, "IsOnline"));
        var _status = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "Status"));
        var _id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "Id"));
        ((((UnityEngine.Component)_pre.transform.Find("Member_Name")).GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _name;
        ((((UnityEngine.Component)_pre.transform.Find("Member_Progress")).GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _progress.ToString();
		string state_info = string.Empty;
        bool give_help_btn_light = false;
		// Statuses -4 to -1 each show a state text and keep the give-help button off. Any other
		// status shows empty text and lights the button.
		if(_status == -4)
		    state_info = "不在线";
		else if(_status == -3)
		    state_info = "已助威";
		else if(_status == -2)
		    state_info = "已通关";
		else if(_status == -1)
		    state_info = "助威已满";
		else 
			give_help_btn_light = true;
		((((UnityEngine.Component)_pre.transform.Find("Member_State_Info")).GetComponent("TextMesh") as UnityEngine.TextMesh)).text = state_info;
		UnityEngine.Transform _give_help_btn = _pre.transform.Find("Btn_Give_Help");
		Tong_Dojo_Give_Help_Btn_Clicked give_help_btn_clicked = _give_help_btn.GetComponent("Tong_Dojo_Give_Help_Btn_Clicked") as Tong_Dojo_Give_Help_Btn_Clicked;
		give_help_btn_clicked.set_player_id(_id);
		Button_Move_New _give_help_btn_clicked = (Button_Move_New)_give_help_btn.GetComponent("Button_Move_New");
		// Each reused or new row is pointed at the same drag back object.
		_give_help_btn_clicked.set_drag_back(this.MemeberListDragBackObj);
		((UnityEngine.Component)_give_help_btn).renderer.enabled = give_help_btn_light;
		((UnityEngine.Component)_give_help_btn.Find("Btn_Give_Help_Text")).renderer.enabled = give_help_btn_light;
		UnityEngine.Transform _require_help_btn = _pre.transform.Find("Btn_Require_Help");
		Button_Move_New require_help_btn_clicked1 = (Button_Move_New)(_require_help_btn.GetComponent("Button_Move_New"));
		require_help_btn_clicked1.set_drag_back(this.MemeberListDragBackObj);
		// The require-help button is off when progress is past 20 and otherwise follows the
		// member's IsOnline value.
		Tong_Dojo_Require_Help_Btn_Clicked require_help_btn_clicked = _require_help_btn.GetComponent("Tong_Dojo_Require_Help_Btn_Clicked") as Tong_Dojo_Require_Help_Btn_Clicked;
//		令前端先做好判断
		if(!(require_help_btn_light))
		  require_help_btn_clicked.set_btn_state(false);
		else
	      require_help_btn_clicked.set_btn_state(_online);
		// Set after the state, and on every fill, so a reused row carries the current member's Id.
		require_help_btn_clicked.set_player_id(_id);
    }
    private void member_list_init()
    {
        // Moves every stored row to InvisiblePos; nothing is removed from the list.
        var _arr_len = MemeberListArr.Count;
        var i = 0;
        for (; i < _arr_len; i++)
        {
            UnityEngine.GameObject this_obj = (MemeberListArr)[i] as UnityEngine.GameObject;
			this_obj.transform.position = this.InvisiblePos;
        }
    }
}
