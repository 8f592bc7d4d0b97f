/*
 * Drives the service-pack panel. Awake builds four tab entries, finds the reward list component
 * and registers for two notifications. An on_HxServicePacksInfo event for one of the six activity
 * names passes its array to common_set. common_set resets the panel, fills one tab per entry,
 * shows the first entry's Contents on the right and moves the selection background onto the first
 * tab. Every show and hide here works by changing local y or z rather than activating objects.
 * Other components such as ServicePacks_Row_Btns_Click and ServicePacks_Special_Vertical_Select
 * call the public helpers directly.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class ServicePacks_Init : MonoBehaviour
{
	/// <summary>
	/// Left-side type buttons, indexed by HxServicePacks_Type_Button. ServicePacks_Row_Btns_Click
	/// drives indices 0 to 6.
	/// </summary>
	public Transform[] Type_button_trans;
	/// <summary>
	/// Prefab cloned once per tab by Create_all_Ietm.
	/// </summary>
	public Transform Select_Item;
	public Transform ServicePacks_Drag_Part_Content_T;
	/// <summary>
	/// Entry count of the last array passed to common_set. set_Select_Contents loops this many
	/// times.
	/// </summary>
	private int Select_Length;
	/// <summary>
	/// Tab transforms in creation order, so index i holds "select_Instantiate"+i.
	/// </summary>
	private ArrayList AllSelectItems;
	private ServicePacks_Rewards_Cut_Set itemJS;
	private Common_Param_function My_Common;

	public ServicePacks_Init ()
	{
	}

	/// <summary>
	/// The tab prefab and ServicePacks_Drag_Part_Content_T must be assigned before Awake runs, or
	/// the instantiation and GetComponent calls fail. Four tabs are created, so later arrays are
	/// indexed into at most four tabs.
	/// </summary>
	public virtual void Awake ()
	{
		My_Common = Common_Param_function.Instance ();
		init_state ();
		Create_all_Ietm (4);
		itemJS = (ServicePacks_Rewards_Cut_Set) ServicePacks_Drag_Part_Content_T.GetComponent ("ServicePacks_Rewards_Cut_Set");
		// Registers for the two notifications whose names match the handler methods below.
		NotificationCenter.DefaultCenter ().AddObserver (this, "on_HxServicePacksInfo");
		NotificationCenter.DefaultCenter ().AddObserver (this, "ServicePack_Des_instruct_box_Hide");
	}

	public virtual void Update ()
	{
	}

	/** "ServicePack_Des_instruct_box_Hide" 通知响应 */
	public virtual void ServicePack_Des_instruct_box_Hide (Notification e)
	{
		// Hides the description box by setting its local y to -20; the "CheckInfo" branch shows it
		// again at y 0.
		Transform ServicePack_Des_instruct_box_T = transform.Find ("ServicePack_Des_instruct_equip_drug");
		int fvar_number = -20;
		Vector3 fvar_loaclV3 = ServicePack_Des_instruct_box_T.transform.localPosition;
		fvar_loaclV3.y = fvar_number;
		ServicePack_Des_instruct_box_T.transform.localPosition = fvar_loaclV3;
	}

	/** 通知响应 */
	public virtual void on_HxServicePacksInfo (Notification e)
	{
		// The event data carries the array or text in EventParam and the activity name in
		// EventThingsName.
		object fvar_SelectArrayData = Reflect.field (e.data, "EventParam");
		object fvar_things = Reflect.field (e.data, "EventThingsName");
		// All six activity names are handled the same way, by passing their array to common_set.
		if (RuntimeServices.EqualityOperator (fvar_things, "CelebrateOpen")) {
			common_set (fvar_SelectArrayData);
		} else if (RuntimeServices.EqualityOperator (fvar_things, "RegisteTwo")) {
			common_set (fvar_SelectArrayData);
		} else if (RuntimeServices.EqualityOperator (fvar_things, "RegisteThree")) {
			common_set (fvar_SelectArrayData);
		} else if (RuntimeServices.EqualityOperator (fvar_things, "RegisteSeven")) {
			common_set (fvar_SelectArrayData);
		} else if (RuntimeServices.EqualityOperator (fvar_things, "RegisteTwentyFirst")) {
			common_set (fvar_SelectArrayData);
		} else if (RuntimeServices.EqualityOperator (fvar_things, "RegisteTwentyEighth")) {
			common_set (fvar_SelectArrayData);
		} else if (RuntimeServices.EqualityOperator (fvar_things, "CheckInfo")) {
			Transform ServicePack_Des_instruct_txt_T = transform.Find ("ServicePack_Des_instruct_equip_drug/ServicePack_Des_instruct_equip_drug_tips");
			ColorTextMain _CTMJS = (ColorTextMain)ServicePack_Des_instruct_txt_T.GetComponent ("ColorTextMain");
			if (RuntimeServices.ToBool (fvar_SelectArrayData)) {
				_CTMJS.change_text (Std.@string (fvar_SelectArrayData));
				
				Transform ServicePack_Des_instruct_box_T = transform.Find ("ServicePack_Des_instruct_equip_drug");
				int fvar_number = 0;
				Vector3 fvar_loaclV3 = ServicePack_Des_instruct_box_T.transform.localPosition;
				fvar_loaclV3.y = fvar_number;
				ServicePack_Des_instruct_box_T.transform.localPosition = fvar_loaclV3;
			}

		}
	}

	/** 将数据应用到界面上 */
	public virtual void common_set (object SelectArrayData)
	{
		object fvar_array = SelectArrayData;
		// Non-Array values are coerced through Boo's runtime so HxArray can read the length.
		if (!(fvar_array is Array)) {
			fvar_array = RuntimeServices.Coerce (fvar_array, typeof(Array));
		}
		Select_Length = HxArray.getLength ((Array) fvar_array);
		// The order matters: init_state hides the state elements, then clean_select_item keeps
		// exactly Select_Length tabs in view before they are filled.
		init_state ();
		clean_select_item (Select_Length);
		if (Select_Length > 0) {
			// The right-hand text comes from the first entry's "Contents", which
			// set_Select_Contents also uses for tab 1.
			set_right_contents ((string) Reflect.field (HxArray.getChildByIndex ((Array) fvar_array, 0), "Contents"));
			set_Select_Contents (SelectArrayData);
			game_set_figure_select (1);
		} else {
			// With an empty array, the selection background moves to y -10, the right text is
			// cleared and every reward row is pushed to z 100.
			game_set_figure_select (0);
			set_right_contents (string.Empty);
			itemJS.clean_item (0);
		}
	}

	/** 实例标签列表 */
	public virtual void Create_all_Ietm (int ItemsNums)
	{
		// Each call replaces the list, so tabs from an earlier call stay in the scene but are no
		// longer tracked.
		AllSelectItems = new ArrayList ();
		AllSelectItems.Clear ();
		for (int i = 0; i < ItemsNums; i++) {
			Vector3 originV;
			// Tabs are stacked 0.737 apart on y at z 4; for example, i = 2 gives (0, 1.474, 4).
			// game_set_figure_select uses the same spacing.
			originV = new Vector3 (0, i * 0.737f, 4);
			Transform objs;
			objs = (Transform) Instantiate (Select_Item, originV, Quaternion.identity);
			// Parenting after Instantiate keeps the world position just computed.
			objs.parent = transform.gameObject.transform;
			objs.gameObject.name = "select_Instantiate" + i;
			AllSelectItems.Add (objs);
		}
	}

	/** 设置标签的数据 */
	public virtual void set_Select_Contents (object IteamArr)
	{
		// Indexes AllSelectItems by position, so the array may hold no more entries than the tabs
		// created (four from Awake).
		for (int i = 0; i < Select_Length; i++) {
			object fvar_array = IteamArr;
			if (!(fvar_array is Array)) {
				fvar_array = RuntimeServices.Coerce (fvar_array, typeof(Array));
			}
			object obj = HxArray.getChildByIndex ((Array) fvar_array, i);
			Transform objT = (Transform) AllSelectItems [i];
			GameObject ActivityBlockBG = (GameObject) objT.FindChild ("ServicePacks_Select_Activity_Block_bg").gameObject;
			ServicePacks_Vertical_Contents_Select ActivityBlockJS = (ServicePacks_Vertical_Contents_Select)ActivityBlockBG.GetComponent ("ServicePacks_Vertical_Contents_Select");
			// Each tab's selector gets this panel, its 1-based number and the entry's Contents,
			// Data and Type before initFunction runs.
			ActivityBlockJS.ServicePacksObject = transform;
			ActivityBlockJS.selectNum = i + 1;
			ActivityBlockJS.content = (string)Reflect.field (obj, "Contents");
			ActivityBlockJS.contentsData = (object)Reflect.field (obj, "Data");
			ActivityBlockJS.type = (string) Reflect.field (obj, "Type");
			ActivityBlockJS.initFunction ();
			// Only the first tab immediately shows its reward content, to match the selection
			// background that common_set places on tab 1.
			if (i == 0) {
				ActivityBlockJS.showRewardContent ();
			}
			GameObject ActName = (GameObject) objT.FindChild ("ServicePacks_Select_Activity_Name_Text").gameObject;
			TextMesh ActNameMesh = (TextMesh) ActName.GetComponent (typeof(TextMesh));
			ActNameMesh.text = (string) Reflect.field (obj, "Name");
			GameObject ActivityPIC = (GameObject) objT.FindChild ("ServicePacks_Select_Activity_pic").gameObject;
			// The entry's "Icon" object supplies the X and Y crop position for the tab picture.
			pic_position_set (ActivityPIC, (DynamicObject) Reflect.field (obj, "Icon"));
		}
	}

	/** 设置图片区域右侧内容 */
	public virtual void set_right_contents (string str)
	{
		ColorTextMain _CTMJS = (ColorTextMain)transform.Find ("ServicePacks_Right_Contents_ColorFont").GetComponent ("ColorTextMain");
		_CTMJS.change_text (str);
	}

	/** 清除多余标签 */
	public virtual void clean_select_item (int ItemsNums)
	{
		// Every tracked tab is first reset to z 4, then those at index ItemsNums or higher go to z
		// 100. For example, with ItemsNums 2, tabs 0 and 1 stay at 4 while tabs 2 and 3 move to
		// 100. Passing 0 hides them all.
		for (int i = 0; i < AllSelectItems.Count; i++) {
			Transform objT = (Transform)AllSelectItems [i];
			int fvar_number = 4;
			Vector3 fvar_loaclV3 = objT.transform.localPosition;
			fvar_loaclV3.z = fvar_number;
			objT.transform.localPosition = fvar_loaclV3;

			if (i < ItemsNums) {
				continue;
			}
			int fvar_numberhide = 100;
			Vector3 fvar_loaclV3hide = objT.transform.localPosition;
			fvar_loaclV3hide.z = fvar_numberhide;
			objT.transform.localPosition = fvar_loaclV3hide;
		}
	}

	/** 初始化界面中的元素 */
	public virtual void init_state ()
	{
		// Hides the reward-getter, claim button, progress and card-count elements by setting each
		// one's local y to -20.
		set_gameobject_show_hide ("ServicePacks_GetterRewards", false);
		set_gameobject_show_hide ("ServicePacks_IsGet_Reward_Btn", false);
		set_gameobject_show_hide ("ServicePacks_Qualification_Progress", false);
		set_gameobject_show_hide ("ServicePacks_Series_Cards_Nums", false);
	}

	/** 设置左侧类型按钮的状态 */
	public virtual void HxServicePacks_Type_Button (int num, bool flag, int redX, int redY, int orangeX, int orangeY)
	{
		The_2D_Tile_Sprite_MeshUV ImageUV = (The_2D_Tile_Sprite_MeshUV)Type_button_trans [num].GetComponent ("The_2D_Tile_Sprite_MeshUV");
		Transform TextTransform = Type_button_trans [num].Find ("text");
		// The selected state uses the red sprite coordinates, width 154 and yellow text. The
		// unselected state uses the orange coordinates, width 147 and grey text. set_mesh_uv then
		// applies the change.
		if (flag) {
			ImageUV.SpriteX = redX;
			ImageUV.SpriteY = redY;
			ImageUV.SpriteWidth = 154;
			TextTransform.renderer.material = My_Common.get_text_color ("Yellow");
		} else {
			ImageUV.SpriteX = orangeX;
			ImageUV.SpriteY = orangeY;
			ImageUV.SpriteWidth = 147;
			TextTransform.renderer.material = My_Common.get_text_color ("Grey");
		}
		ImageUV.set_mesh_uv ();
	}

	/** 设置领取按钮的状态 */
	public virtual void Gain_Button_Statu (GameObject obj, bool flag)
	{
		The_2D_Tile_Sprite_MeshUV ImageUV = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent ("The_2D_Tile_Sprite_MeshUV");
		if (flag) {
			// These two sprite positions match those
			// ServicePacks_Rewards_Cut_Set.Item_Gain_Button_Statu uses for its states, without the
			// size change.
			ImageUV.SpriteX = 162;
			ImageUV.SpriteY = 458;
		} else {
			ImageUV.SpriteX = 0;
			ImageUV.SpriteY = 111;
		}
		ImageUV.set_mesh_uv ();
	}

	/** 设置图片位置 */
	public virtual void game_set_figure_select (int num)
	{
		Transform figure = transform.Find ("ServicePacks_Vertical_Select_background");
		// Zero parks the background at y -10. Any other value places it on tab num: 1.049927 +
		// (num-1)*0.737, so num 1 gives 1.049927 and num 3 gives 2.523927.
		if (num == 0) {
			int fvar_number = -10;
			Vector3 fvar_loaclV3 = figure.transform.localPosition;
			fvar_loaclV3.y = fvar_number;
			figure.transform.localPosition = fvar_loaclV3;
		} else {
			float fvar_numberP = 1.049927f + (num - 1) * 0.737f;
			Vector3 fvar_loaclV3P = figure.transform.localPosition;
			fvar_loaclV3P.y = fvar_numberP;
			figure.transform.localPosition = fvar_loaclV3P;
		}
	}

	/** 显示或隐藏部分元素 */
	public virtual void set_gameobject_show_hide (string name_s, bool flag_s)
	{
		// name_s may be a path with "/" segments, as ServicePacks_Special_Vertical_Select uses. A
		// name that is not found gives null and fails at the position read.
		Transform figure = transform.Find (name_s);
		if (flag_s) {
			int fvar_number = 0;
			Vector3 fvar_loaclV3 = figure.transform.localPosition;
			fvar_loaclV3.y = fvar_number;
			figure.transform.localPosition = fvar_loaclV3;
		} else {
			int fvar_number = -20;
			Vector3 fvar_loaclV3 = figure.transform.localPosition;
			fvar_loaclV3.y = fvar_number;
			figure.transform.localPosition = fvar_loaclV3;
		}
	}

	/**设置图片裁剪位置 */
	public virtual void pic_position_set (GameObject obj, DynamicObject p)
	{
		The_2D_Tile_Sprite_MeshUV ImageUV = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent ("The_2D_Tile_Sprite_MeshUV");
		// Icon X and Y are unboxed as floats for the sprite crop origin.
		ImageUV.SpriteX = RuntimeServices.UnboxSingle (Reflect.field (p, "X"));
		ImageUV.SpriteY = RuntimeServices.UnboxSingle (Reflect.field (p, "Y"));
		ImageUV.set_mesh_uv ();
	}

	/** 设置滚动条 */
	public virtual void Set_Drag_nums (Vector3 _v)
	{
		// Passes the given vector to the Slip on the drag area's background, which sets its
		// end-edge distance.
		Slip mySlip = (Slip)transform.Find ("ServicePacks_Drag_Part/ServicePacks_Drag_Part_Back").GetComponent ("Slip");
		mySlip.set_end_edge_pos_dis (_v);
	}

	public virtual void Main ()
	{
	}
}
