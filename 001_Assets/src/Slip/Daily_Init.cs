/*
 * Fills the daily-task window from "on_HxDailyInfo" notifications. EventThingsName picks the
 * action: rebuild the task list, show one task's details, refresh after a quick completion, or
 * open the one-key tip panel. Task data arrives as an array in EventParam and is kept in IteamArr.
 * set_init_data sizes the Slip drag area to the item count, resets its scroll position, and hands
 * each array element to Daily_Cut_Set by index. Awake caches the Daily_Cut_Set and registers the
 * observer, so it must run before any notification is handled.
 */
using UnityEngine;
using System.Collections;
using haxe.lang;
using System;

[Serializable]
public class Daily_Init : MonoBehaviour {
	public Daily_Init(){
	}
	
	public Transform Daily_left_info_List_Drag_Back_T;
	public Transform Daily_left_info_Content_T;
	public Transform Daily_one_key_tip_T;
	/// <summary>
	/// Holds the last task array received. set_init_data reads its length and elements, so it is
	/// replaced before every call to that method.
	/// </summary>
	private object IteamArr;
	private Daily_Cut_Set DailyThingsJs;
	private ArrayList AllItems;
	public virtual void  Awake (){
		this.DailyThingsJs = ((Daily_Cut_Set) ((Component)this.Daily_left_info_Content_T).GetComponent(typeof(Daily_Cut_Set)) );
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDailyInfo");
	}
	
	public virtual void  on_HxDailyInfo (Notification e){
		Transform _tDailyTaskName = ((Component)this).transform.Find("Daily_right_info/Daily_Task_Name_Text");
		TextMesh _tMesh = ((TextMesh) ((Component)_tDailyTaskName).GetComponent(typeof(TextMesh)) );
		string _s1 = Runtime.toString(Reflect.field(e.data, "EventThingsName"));
		// On "Init" the items are created first and set_init_data runs. The next check also
		// matches "Init", so set_init_data runs a second time after the right panel is cleared.
		if (((string) _s1 ) == "Init") {
			this.DailyThingsJs.Create_all_Ietm(HxArray.getLength((Array) Reflect.field(e.data, "EventParam")));
			object _o = (Reflect.field(e.data, "EventParam"));
			this.IteamArr = _o;
			set_init_data();
		}
		if (((string) _s1 ) == "Init" || ((string) _s1 ) == "GainReward") {
			object _ot = (Reflect.field(e.data, "EventParam"));
			this.IteamArr = _ot;
			// The title is emptied, and the two colour texts get a string holding only tags.
			// set_colorFont_text skips only empty strings, so this string still reaches
			// change_text.
			_tMesh.text = "";
			set_colorFont_text("Daily_right_info/Daily_Task_Description_ColorFont", "<s:0.042><c:ffffff>");
			set_colorFont_text("Daily_right_info/Daily_Task_Reward_ColorFont", "<s:0.042><c:ffffff>");
			set_init_data();
		}
		else if (((string) _s1 ) == "Select") {
			Transform _tDailyItemPic = ((Component)this).transform.Find("Daily_right_info/Daily_right_info_Item_pic");
			// The picture's local y is reset to a fixed value before pic_position_set applies the
			// task's sprite coordinates from EventParam.point.
			float _pXInt = 1.119361f;
			Vector3 _p = ((Component)_tDailyItemPic).transform.localPosition;
			_p.y = _pXInt;
			Vector3 _tPos;
			((Component)_tDailyItemPic).transform.localPosition = _tPos = _p;
			object _pJs = (Reflect.field(e.data, "EventParam"));
			pic_position_set(_tDailyItemPic, ((DynamicObject) Reflect.field(_pJs, "point") ));
			_tMesh.text = (string) (Reflect.field(_pJs, "taskName"));
			set_colorFont_text("Daily_right_info/Daily_Task_Description_ColorFont", (string) (Reflect.field(_pJs, "desc")));
			set_colorFont_text("Daily_right_info/Daily_Task_Reward_ColorFont", (string) (Reflect.field(_pJs, "reward")));
		}
		else if (((string) _s1 ) == "QuickCompleteRefresh") {
			object _ot1 = (Reflect.field(e.data, "EventParam"));
			this.IteamArr = _ot1;
			set_init_data();
		}
		else if (((string) _s1 ) == "QuickCompleteTips") {
			object _o1 = (Reflect.field(e.data, "EventParam"));
			Transform _tTip = this.Daily_one_key_tip_T.Find("DailyTask_onekey_tip_text");
			TextMesh _tMesh1 = ((TextMesh) ((Component)_tTip).GetComponent(typeof(TextMesh)) );
			_tMesh1.text = Runtime.concat(Runtime.toString(Reflect.field(_o1, "tips")), "");
			Transform _tSure = this.Daily_one_key_tip_T.Find("DailyTask_onekey_tip_sure");
			Daily_Left_Click_Btn sure_js = ((Daily_Left_Click_Btn) ((Component)_tSure).GetComponent(typeof(Daily_Left_Click_Btn)) );
			sure_js.sortNum = Runtime.toInt(Reflect.field(_o1, "index"));
			sure_js.DailyId =  (string) (Reflect.field(_o1, "id"));
			ClickLayer.NowClickLayer = 2;
			this.Daily_one_key_tip_T.localPosition = new Vector3(6.374991f, -0.5491562f, ((float) (0) ));
		}
	}
	
	public virtual void  set_init_data (){
		// Each row adds 1.134335 to the drag extent in y, so 5 tasks give 5.671675 and an empty
		// array gives 0 with no Set_Item_Data calls. The extent is set before the page position is
		// reset and before any item is filled.
		int _tN = HxArray.getLength((Array) this.IteamArr);
		Vector3 _v = new Vector3(0, ((float) (1.134335f * _tN) ), ((float) (0) ));
		Set_Drag_nums(_v);
		Set_Drag_Init();
		this.DailyThingsJs.Create_Ietm(_tN);
		{
			int _g1 = 0;
			int _g = _tN;
			while (_g1 < _g) {
				int i = _g1++;
				this.DailyThingsJs.Set_Item_Data(i, ((DynamicObject) HxArray.getChildByIndex((Array) this.IteamArr, i) ));
			}
		}
	}
	
	/// <summary>
	/// Finds the child at the given path and forwards non-empty text to its ColorTextMain. An empty
	/// string leaves the previous text in place.
	/// </summary>
	public virtual void  set_colorFont_text (string url, string textStr){
		Transform _tColorFontDaily = ((Component)this).transform.Find(url);
		if (((string) textStr ) != string.Empty) {
			ColorTextMain _tColorFontDaily_js = ((ColorTextMain) ((Component)_tColorFontDaily).GetComponent("ColorTextMain") );
			_tColorFontDaily_js.change_text(textStr);
		}
	}
	
	/// <summary>
	/// Copies the X and Y fields of p into SpriteX and SpriteY, and calls set_mesh_uv only after
	/// both are set.
	/// </summary>
	private void  pic_position_set (Transform obj, DynamicObject p){
		The_2D_Tile_Sprite_MeshUV _tPic_js = ((The_2D_Tile_Sprite_MeshUV) ((Component)obj).GetComponent("The_2D_Tile_Sprite_MeshUV") );
		_tPic_js.SpriteX = Convert.ToSingle(Reflect.field(p, "X"));
		_tPic_js.SpriteY = Convert.ToSingle(Reflect.field(p, "Y"));
		_tPic_js.set_mesh_uv();
	}
	
	/// <summary>
	/// Both drag helpers act on the Slip found on the drag background transform. This one sets the
	/// end edge distance, and Set_Drag_Init resets the page position.
	/// </summary>
	private void  Set_Drag_nums (Vector3 _v){
		Slip _drag_js = ((Slip) ((Component)this.Daily_left_info_List_Drag_Back_T).GetComponent(typeof(Slip)) );
		_drag_js.set_end_edge_pos_dis(_v);
	}
	
	public virtual void  Set_Drag_Init (){
		Slip _drag_js = ((Slip) ((Component)this.Daily_left_info_List_Drag_Back_T).GetComponent(typeof(Slip)) );
		_drag_js.reset_page_pos();
	}
	
	public virtual void  Main (){
	}
	
} // end Daily_Init
