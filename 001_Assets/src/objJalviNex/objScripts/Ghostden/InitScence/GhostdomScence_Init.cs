/*
 * Drives the Ghostlands scene overlay from notifications: Awake registers
 * on_HxGhostScence_Init_Init, which dispatches on EventThingsName. Init hides the main scene
 * objects, creates panels from prefabs and fills the title and record texts. CurrentNode places
 * the tag and circle for a node, and RefreshStar fills the star rows, free count and rewards. The
 * two tip cases fill the shared Tips panel and retarget its confirm button, and Quit destroys the
 * panels and restores the scene. Panel instances live in private fields, are created the first
 * time they are needed and are reused until Quit destroys them.
 */
using System;

[Serializable]
public class GhostdomScence_Init : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Objects shifted on x by HideValueX when the overlay opens and shifted back on Quit.
	/// </summary>
	public UnityEngine.Transform[] HideObject;
	public UnityEngine.Transform SceneChat;
	public UnityEngine.Transform Panel_left_top;
	public UnityEngine.Transform Panel_title_top;
	public UnityEngine.Transform Panel_Close;
	public UnityEngine.Transform Panel_Btns;
	public UnityEngine.Transform Panel_Stars;
	public UnityEngine.Transform Panel_FightTag;
	public UnityEngine.Transform Panel_Tips;
	public UnityEngine.Transform Panel_Background;
	public UnityEngine.Transform Panel_Circle;
	private UnityEngine.Transform Close_Btn;
	private UnityEngine.Transform Left_panel;
	private UnityEngine.Transform Title;
	private UnityEngine.Transform Btns;
	private UnityEngine.Transform Stars;
	private UnityEngine.Transform Tag;
	private UnityEngine.Transform Tips;
	private UnityEngine.Transform Background;
	private UnityEngine.Transform Circle;
	/// <summary>
	/// Chat position saved on Quit and restored on the next Init; before any Quit it holds
	/// Vector3.zero.
	/// </summary>
	private UnityEngine.Vector3 CurrentSceneChatLocation;
	private UnityEngine.Vector3 SceneChatLocation = new UnityEngine.Vector3(-0.1383653f, -1.150326f, 0);
	private UnityEngine.Vector3 SceneChatLocationAnimation = new UnityEngine.Vector3(-0.1383653f, -1.15f, 0);
	private UnityEngine.GameObject MainMask;
	private float HideValueX = -10000;
	public void Awake()
	{
		// Looked up once by name; it is used only as the parent for a circle created by
		// CurrentNode.
		MainMask = UnityEngine.GameObject.Find("MainTask");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostScence_Init_Init");
	}
	public void on_HxGhostScence_Init_Init(Notification e)
	{
		var me = this;
		switch (Reflect.field(e.data, "EventThingsName") as string)
		  {
		case "Init":  
			me.show_hide_main_scecne_obj(false);
			// Each panel is instantiated only when its field is null. After Quit destroys it,
			// Unity's null comparison turns true, so the next Init creates a new one.
			if (Title == null) {
				Title = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_title_top);
				Title.parent = this.transform;
			}
			if (Close_Btn == null) {
				Close_Btn = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Close);
				Close_Btn.parent = this.transform;
			}
			if (Tips == null) {
				Tips = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Tips);
				Tips.parent = this.transform;
			}
			if (Circle == null) {
				Circle = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Circle);
				UnityEngine.Debug.Log("111111111");
				Circle.parent = this.transform;
			}
			if (Background == null) {
				Background = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Background);
				Background.parent = this.transform;
			}
			me.showMainCamera();
			// init_data_set reads Left_panel, which only RefreshStar creates, so a RefreshStar
			// notification must arrive before the first Init.
			me.init_data_set(Reflect.field(e.data, "EventParam"));
			break;
case "CurrentNode":  
			if (this.Tag == null) {
				this.Tag = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_FightTag);
				this.Tag.parent = this.transform;
			}
			// Created here under MainMask rather than under this object when CurrentNode arrives
			// before Init.
			if (Circle == null) {
				Circle = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Circle);
				Circle.parent = MainMask.transform;
			}
			// Node index 0 to 4 picks fixed positions. Any other value leaves the tag at its local
			// origin and the circle at the world origin.
			int numAni = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(e.data, "EventParam"));
			(this.Tag).transform.localPosition = me.tag_position(numAni);		
			(Circle).transform.position = me.circle_position(numAni);
			break;
case "RefreshStar":  
			if (Stars == null) {
				Stars = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Stars);
				Stars.parent = this.transform;
			}
			if (Left_panel == null) {
				Left_panel = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_left_top);
				Left_panel.parent = this.transform;
			}
			var data = Reflect.field(e.data, "EventParam");
			var lvArr = Reflect.field(data, "starLvArr");
			var starT = ((Ghostdom_Item)(Stars).GetComponent("Ghostdom_Item"));
			// Stars holds five rows, and each row is itself a Ghostdom_Item whose five stars are
			// set from starLvArr[i], so starLvArr needs at least five entries.
			for (int i = 0; i < 5; i++) {
				var item =starT.star_t[i] as UnityEngine.Transform;
				var obj = ((Ghostdom_Item)(item).GetComponent("Ghostdom_Item"));
				object thisArrayB = lvArr;
				// Coerced to Array when the payload arrived as another type; the element is then
				// unboxed to int.
				if (!(lvArr is Array)) thisArrayB = Boo.Lang.Runtime.RuntimeServices.Coerce(thisArrayB, typeof(Array));
				var starLv =Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex(((Array)(thisArrayB)), i));
				me.set_star_state(obj.star_t, starLv);
			}
			if (Btns == null) {
				Btns = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Panel_Btns);
				Btns.parent = this.transform;
			}
			var objTxtFreeCount = Btns.Find("GhostdomBtn_Free_Refresh_Text");
			me.set_text_content(objTxtFreeCount, Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(data, "freeCount"), string.Empty));
			// The same payload supplies currentStarLv, itemReward and itemAmount for the left
			// panel.
			me.common_set(Reflect.field(e.data, "EventParam"));
			break;
case "RefreshLevelTips":  
			// Both tip cases need Tips, which only Init creates.
			ClickLayer.NowClickLayer = 1;
			object oRefreshLevel = Reflect.field(e.data, "EventParam");
			// The payload is coerced to string before it becomes the tip body, prefixed with a
			// fixed markup string.
			if (!(oRefreshLevel is string)) oRefreshLevel = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(oRefreshLevel, typeof(string));
			string refreshLevel =(string)oRefreshLevel;
			var objTitleTipRefreshLevel = Tips.Find("Ghostdom_Tip/Ghostdom_title_Tip_text");
			var objTipRefreshLevel = Tips.Find("Ghostdom_Tip/Ghostdom_Tip_text");
			var cmRefreshLevel = ((ColorTextMain)(objTipRefreshLevel).GetComponent("ColorTextMain"));
			me.set_text_content(objTitleTipRefreshLevel, "刷新星级");
			cmRefreshLevel.change_text(Boo.Lang.Runtime.RuntimeServices.op_Addition("<s:0.058><c:ffffff>", refreshLevel));
			var sBtnfiverefreshLevel = Tips.Find("Ghostdom_Tip/Ghostdom_Tip_sure");
			var ctrlRefreshLevel = ((GhostdomScence_Click_Event)(sBtnfiverefreshLevel).GetComponent("GhostdomScence_Click_Event"));
			// Tips is one shared panel, so the latest tip notification decides whether its confirm
			// button sends RefreshLevel or FiveStar.
			ctrlRefreshLevel.EventThingsName = "RefreshLevel";
			(((UnityEngine.Component)(Tips).transform)).SendMessage("set_location_autoIsFalse");
			break;
case "FiveStarTips":  
			ClickLayer.NowClickLayer = 1;
			object oFiveStar = Reflect.field(e.data, "EventParam");
			if (!(oFiveStar is string)) oFiveStar = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(oFiveStar, typeof(string));
			string fiveStar =(string)oFiveStar;
			var objTitleTipefiveStar = Tips.Find("Ghostdom_Tip/Ghostdom_title_Tip_text");
			var objTipfiveStar = Tips.Find("Ghostdom_Tip/Ghostdom_Tip_text");
			var cmfiveStar = ((ColorTextMain)(objTipfiveStar).GetComponent("ColorTextMain"));
			me.set_text_content(objTitleTipefiveStar, "一键五星");
			cmfiveStar.change_text(Boo.Lang.Runtime.RuntimeServices.op_Addition("<s:0.058><c:ffffff>", fiveStar));
			var sBtnfiveStar = Tips.Find("Ghostdom_Tip/Ghostdom_Tip_sure");
			var ctrlfiveStar = ((GhostdomScence_Click_Event)(sBtnfiveStar).GetComponent("GhostdomScence_Click_Event"));
			ctrlfiveStar.EventThingsName = "FiveStar";
			(((UnityEngine.Component)(Tips).transform)).SendMessage("set_location_autoIsFalse");
			break;
// Reverses Init: destroys every panel, then moves HideObject and the chat back.
case "Quit":  
			me.remove_all_child();
			me.show_hide_main_scecne_obj(true);
			break;
		 default: 
			break;
		 }
	
	}
	
	/// <summary>
	/// Fills the gate name and two record lines. starDown and fiveStarDown count as absent when
	/// Reflect.field yields a falsy value, and their lines then show a placeholder with an empty
	/// time.
	/// </summary>
	private void init_data_set(object initData)
	{
		var me = this;
		var o1 = Title.Find("GhostdomTopTitle_Name");
		me.set_text_content(o1, Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(initData, "gateName")));
		var ctrl = ((GhostdomLeftTopPanel)(Left_panel).GetComponent("GhostdomLeftTopPanel"));
		var btxt = ctrl.stardown_T.Find("GhostdomLeftTopPanel_lv_name");
		var gTxt = ctrl.stardown_T.Find("GhostdomLeftTopPanel_Time_text");
		var tmp3 = ctrl.fivestardown_T.Find("GhostdomLeftTopPanel_lv_name");
		var tmp4 = ctrl.fivestardown_T.Find("GhostdomLeftTopPanel_Time_text");
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(initData, "starDown"))) {
			var d1 = Reflect.field(initData, "starDown");
			// Example: playerLevel 35 and playerName X give "Lv.35  X", with two spaces between;
			// date is a number formatted by HxDate.
			me.set_text_content(btxt, Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Lv.", Reflect.field(d1, "playerLevel")), "  "), Reflect.field(d1, "playerName")));
			var tm = Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field(d1, "date"));
			me.set_text_content(gTxt, Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, HxDate.time_to_string_format_e8(tm, "yyyy-MM-dd HH:mm:ss")));
		}
		else {
			me.set_text_content(btxt, "无");
			me.set_text_content(gTxt, string.Empty);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(initData, "fiveStarDown"))) {
			var d22 = Reflect.field(initData, "fiveStarDown");
			me.set_text_content(tmp3, Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Lv.", Reflect.field(d22, "playerLevel")), "  "), Reflect.field(d22, "playerName")));
			var tm2 = Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field(d22, "date"));
			me.set_text_content(tmp4, Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, HxDate.time_to_string_format_e8(tm2, "yyyy-MM-dd HH:mm:ss")));
		}
		else {
			me.set_text_content(tmp3, "无");
			me.set_text_content(tmp4, string.Empty);
		}
	}
	
	/// <summary>
	/// Applies the payload to the left panel: current star level, two reward icons and the reward
	/// amount. itemReward must hold at least two entries, each with an id and a point field.
	/// </summary>
	private void common_set(object initData)
	{
		var me = this;
		var ctrl = ((GhostdomLeftTopPanel)(Left_panel).GetComponent("GhostdomLeftTopPanel"));
		var stars = ctrl.content_T.Find("Stars");
		var starT = ((Ghostdom_Item)(stars).GetComponent("Ghostdom_Item"));
		var lv = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(initData, "currentStarLv"));
		me.set_star_state(starT.star_t, lv);
		object thisArrayC = Reflect.field(initData, "itemReward");
		if (!(thisArrayC is Array)) thisArrayC = Boo.Lang.Runtime.RuntimeServices.Coerce(thisArrayC, typeof(Array));
		var o1 = HxArray.getChildByIndex(((Array)(thisArrayC)), 0);
		var oitemId = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(o1, "id"), string.Empty);
		var opoint = Reflect.field(o1, "point");
		object opointText = opoint;
		// point arrives as JSON text, or is coerced to text, and is parsed to an object whose X
		// and Y become the icon's sprite cell coordinates.
		if (!(opoint is string)) opointText = Boo.Lang.Runtime.RuntimeServices.Coerce(opointText, typeof(string));
		opoint = haxe.Json.parse((string)opointText);
		object thisArrayD = Reflect.field(initData, "itemReward");
		if (!(thisArrayD is Array)) thisArrayD = Boo.Lang.Runtime.RuntimeServices.Coerce(thisArrayD, typeof(Array));
		var o2 = HxArray.getChildByIndex(((Array)(thisArrayD)), 1);
		var oitemId2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(o2, "id"), string.Empty);
		var opoint2 = Reflect.field(o2, "point");
		object opointText2 = opoint2;
		if (!(opoint2 is string)) opointText2 = Boo.Lang.Runtime.RuntimeServices.Coerce(opointText2, typeof(string));
		opoint2 = haxe.Json.parse((string)opointText2);
		var rewardOne = ctrl.content_T.Find("GhostdomLeftTopPanel_reward_one");
		me.set_pic_position(rewardOne, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(opoint, "X")), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(opoint, "Y")));
		var rewardTwo = ctrl.content_T.Find("GhostdomLeftTopPanel_reward_two");
		me.set_pic_position(rewardTwo, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(opoint2, "X")), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(opoint2, "Y")));
		// Each reward icon gets its item id, so releasing it posts a CheckInfo event for that
		// item.
		var ctrl1 = ((GhostdomScence_Reward_Btn)(rewardOne).GetComponent("GhostdomScence_Reward_Btn"));
		ctrl1.set_ItemId(oitemId);
		var ctrl2 = ((GhostdomScence_Reward_Btn)(rewardTwo).GetComponent("GhostdomScence_Reward_Btn"));
		ctrl2.set_ItemId(oitemId2);
		var txtRewardNum = ctrl.content_T.Find("GhostdomLeftTopPanel_reward_item_num_text");
		me.set_text_content(txtRewardNum, Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(initData, "itemAmount"), string.Empty));
	}
	
	/// <summary>
	/// Sets five star sprites from a level: the first lv stars get cell (268,767) and the rest get
	/// (309,767). lv 3 gives stars 0 to 2 the first pair and stars 3 to 4 the second. lv 0 or below
	/// gives all five the second pair, and lv 5 or above gives all five the first.
	/// </summary>
	private void set_star_state(UnityEngine.Transform[] starArr, int lv)
	{
		var me = this;
		for (int i = 0; i < 5; i++)
		{
			if (lv > i) me.set_pic_position(starArr[i], 268, 767);
			else me.set_pic_position(starArr[i], 309, 767);
		}
	}
	
	/// <summary>
	/// Writes both sprite cell coordinates on the The_2D_Tile_Sprite_MeshUV component, then calls
	/// set_mesh_uv.
	/// </summary>
	private void set_pic_position(UnityEngine.Transform obj, int _X, int _Y)
	{
		var ctrl = ((The_2D_Tile_Sprite_MeshUV)(obj).GetComponent("The_2D_Tile_Sprite_MeshUV"));
		ctrl.SpriteX = _X;
		ctrl.SpriteY = _Y;
		ctrl.set_mesh_uv();
	}
	
	private void set_text_content(UnityEngine.Transform obj, string str)
	{
		var textMesh = ((UnityEngine.TextMesh)(obj).GetComponent(typeof(UnityEngine.TextMesh)));
		textMesh.text = str;
	}
	
	/// <summary>
	/// Despite the name, false opens the overlay (called by Init) and true closes it (called by
	/// Quit). Every call also sets Goals.NowFightScence to the same value.
	/// </summary>
	private void show_hide_main_scecne_obj(bool IsHided)
	{
		Goals.NowFightScence = "Scence3DModle_Normal";
		if (!IsHided) (((UnityEngine.Transform)(SceneChat))).localPosition = CurrentSceneChatLocation;
		else {
			// Saves the chat position before moving it, so the next opening restores it.
			CurrentSceneChatLocation = (((UnityEngine.Transform)(SceneChat))).localPosition;
			(((UnityEngine.Transform)(SceneChat))).localPosition = SceneChatLocation;
		}
		var _tmp_3 = 0;
		var _tmp_4 = HideObject;
		// Shifts are relative, so calls must alternate. An x of 2 becomes -9998 on opening and 2
		// again on closing, while two openings in a row leave it at -19998.
		for (int _tmp_5 = _tmp_4.Length; _tmp_3 < _tmp_5; _tmp_3++)
		{
			if (!IsHided) {
				var value = HideObject[_tmp_3].position.x+HideValueX;
				var pos1 = HideObject[_tmp_3].position;
				pos1.x =value;
				HideObject[_tmp_3].position = pos1;
			}else{
				var value = HideObject[_tmp_3].position.x-HideValueX;
				var pos2 = HideObject[_tmp_3].position;
				pos2.x =value;
				HideObject[_tmp_3].position = pos2;
			}

		}
	}	

	/// <summary>
	/// Maps node index 0 to 4 to a fixed local position for the tag; other values return
	/// Vector3.zero.
	/// </summary>
	private UnityEngine.Vector3 tag_position(int num)
	{
		var re4 = new UnityEngine.Vector3();
		switch (num)
		  {
		case 0:  
			re4 = new UnityEngine.Vector3(1.641543f, 2.41557f, 0);
			break;
case 1:  
			re4 = new UnityEngine.Vector3(2.52065f, 1.130721f, 0);
			break;
case 2:  
			re4 = new UnityEngine.Vector3(4.048947f, 2.090976f, 0);
			break;
case 3:  
			re4 = new UnityEngine.Vector3(5.185023f, 1.347116f, 0);
			break;
case 4:  
			re4 = new UnityEngine.Vector3(3.940748f, -0.04592991f, 0);
			break;
		 default: 
			break;
		 }
		return re4;
	}
	
	/// <summary>
	/// Same mapping for the circle's world position, with y always 0; other values return
	/// Vector3.zero.
	/// </summary>
	private UnityEngine.Vector3 circle_position(int num)
	{
		var re5 = new UnityEngine.Vector3();
		switch (num)
		  {
		case 0:  
			re5 = new UnityEngine.Vector3(-1.5f, 0, 3.5f);
			break;
case 1:  
			re5 = new UnityEngine.Vector3(-0.5f, 0, 0.8f);
			break;
case 2:  
			re5 = new UnityEngine.Vector3(-3, 0, 1.5f);
			break;
case 3:  
			re5 = new UnityEngine.Vector3(-2.9f, 0, -0.5f);
			break;
case 4:  
			re5 = new UnityEngine.Vector3(0, 0, -2.1f);
			break;
		 default: 
			break;
		 }
		return re5;
	}
	
	/// <summary>
	/// Destroy is deferred to the end of the frame. The fields keep their references, but the
	/// implicit bool and null checks report destroyed objects as missing afterwards.
	/// </summary>
	private void remove_all_child()
	{
		if (Title)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Title)).gameObject);
		if (Left_panel)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Left_panel)).gameObject);
		if (Close_Btn)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Close_Btn)).gameObject);
		if (Btns)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Btns)).gameObject);
		if (Stars)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Stars)).gameObject);
		if (this.Tag)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(this.Tag)).gameObject);
		if (Tips)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Tips)).gameObject);
		if (Background)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Background)).gameObject);
		if (Circle)
			UnityEngine.Object.Destroy(((UnityEngine.Transform)(Circle)).gameObject);
	}

	public void Update()
	{
	}
	
	/// <summary>
	/// Posts on_switch_cam with parameter SHmain on on_event_out; called on every Init.
	/// </summary>
	private void showMainCamera()
	{
		var ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventFrom", "HxMainSenceCamera");
		Reflect.setField(ev, "EventNode", "MainSenceCamera");
		Reflect.setField(ev, "EventParam", "SHmain");
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventThingsName", "on_switch_cam");
		NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", ev);
	}
	
}
