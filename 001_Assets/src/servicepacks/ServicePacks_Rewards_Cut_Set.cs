/*
 * Builds and fills the ten reward rows in the scrolling list. Awake clones the row prefab ten
 * times. Set_Item_Data binds one data object to row num: its texts, its claim button and its
 * optional info link. clean_item keeps the first N rows in view by z, and Drag_Vertor gives the
 * scroll extent for a row count.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class ServicePacks_Rewards_Cut_Set : MonoBehaviour
{
	[NonSerialized]
	private static float X_start;
	[NonSerialized]
	private static float Y_start = 0.4049739f;
	/// <summary>
	/// Row transforms in creation order, so num in Set_Item_Data is a 0-based row index in the
	/// range 0 to 9 after Awake.
	/// </summary>
	public ArrayList AllItems;
	public Transform StartPoint;
	public Transform Reward_Item;
	public Material[] button_matrial;
	private Common_Param_function CommonJs;

	public ServicePacks_Rewards_Cut_Set ()
	{
	}

	public virtual void Awake ()
	{
		CommonJs = Common_Param_function.Instance ();
		Create_all_Ietm (10);
	}

	/** 实例界面选项 */
	public virtual void Create_all_Ietm (int ItemsNums)
	{
		AllItems = new ArrayList ();
		AllItems.Clear ();
		for (int i = 0; i < ItemsNums; i++) {
			Vector3 originV;
			// Each row sits Y_start lower in index order, offset by -0.04241; row 1, for example,
			// is at y 0.3625639.
			originV = new Vector3 (0, i * Y_start - 0.04241f, 0);
			Transform objs;
			objs = (Transform) Instantiate (Reward_Item, originV, Quaternion.identity);
			objs.parent = gameObject.transform;
			objs.gameObject.name = "Reward_Item" + i;
			AllItems.Add (objs);
		}
	}

	/** 设置数据  int自身序列号;	Object数据 */
	public virtual void Set_Item_Data (int num, DynamicObject e, bool isClick, int type)
	{
		Transform objT = (Transform) AllItems [num];
		GameObject get_gameObject = (GameObject) objT.FindChild ("ServicePacks_RewardsContents_Get_Rewards_Btn").gameObject;
		ServicePacks_Gain_Reward_Click getter_click_js = (ServicePacks_Gain_Reward_Click) get_gameObject.GetComponent ("ServicePacks_Gain_Reward_Click");
		// The row's Id becomes the claim button's RewardId, the parameter
		// ServicePacks_Gain_Reward_Click later posts.
		getter_click_js.RewardId = Reflect.field (e, "Id");
		GuiButton get_Btn_statu_js = (GuiButton)get_gameObject.GetComponent ("GuiButton");
		GameObject left_Text = (GameObject) objT.FindChild ("ServicePacks_RewardsContents_left_Description_Text").gameObject;
		// Adding an empty string through Boo's runtime turns the Request and Award values into
		// text whatever their type.
		set_gameobject_text_contents (left_Text, RuntimeServices.op_Addition (Reflect.field (e, "Request"), string.Empty));
		GameObject middle_Text = (GameObject) objT.FindChild ("ServicePacks_RewardsContents_middle_Description_Text").gameObject;
		set_gameobject_text_contents (middle_Text, RuntimeServices.op_Addition (Reflect.field (e, "Award"), string.Empty));
		GameObject getText = (GameObject) get_gameObject.transform.FindChild ("ServicePacks_RewardsContents_Get_Rewards_Btn_text").gameObject;
		// The info link is the middle description text itself, so that text object also carries
		// the GuiButton and the check handler.
		GameObject check_gameObject = (GameObject)objT.FindChild ("ServicePacks_RewardsContents_middle_Description_Text").gameObject;
		GuiButton check_Btn_statu_js = (GuiButton)check_gameObject.GetComponent ("GuiButton");
		ServicePacks_Check_VIP_Gift_Info check_Btn_Info_js = (ServicePacks_Check_VIP_Gift_Info)check_gameObject.GetComponent ("ServicePacks_Check_VIP_Gift_Info");
		// "IN_PROGRESS" sets click layer 0 with the grey sprite and "COMPLETED" sets click layer 1
		// with the yellow sprite. Any other state leaves the button as it was.
		switch ((string) Reflect.field (e, "State")) {
		case "IN_PROGRESS":
			{
				get_Btn_statu_js.MyClickLayer = 0;
				Item_Gain_Button_Statu (get_gameObject, getText, false);
				break;
			}

		case "COMPLETED": 
			{
				get_Btn_statu_js.MyClickLayer = 1;
				Item_Gain_Button_Statu (get_gameObject, getText, true);
				break;
			}

		}
		// A clickable row gets CheckId set to the same Id. Type 0 posts "CheckVIPInfo" and any
		// other type posts "CheckInfo", which ServicePacks_Init answers by showing the description
		// box.
		if (isClick) {
			check_Btn_statu_js.MyClickLayer = 1;
			check_Btn_Info_js.CheckId = Reflect.field (e, "Id");
			if (type == 0) {
				check_Btn_Info_js.EventThingsName = "CheckVIPInfo";
			} else {
				check_Btn_Info_js.EventThingsName = "CheckInfo";
			}
		} else {
			check_Btn_statu_js.MyClickLayer = 0;
		}
	}

	/** 传入整个滚动容器需要的数量 */
	public virtual Vector3 Drag_Vertor (int length)
	{
		// Height is Y_start times the row count; for example, 5 rows give y 2.0248695.
		return new Vector3 (0, Y_start * length, 0);
	}

	/** 隐藏 四余选项 */
	public virtual void clean_item (int ItemsNums)
	{
		// Same reset-then-hide scheme as the tabs, but visible rows sit at z 0 rather than 4.
		// clean_item(0) pushes all ten rows to z 100.
		for (int i = 0; i < AllItems.Count; i++) {
			Transform objT = (Transform)AllItems [i];
			int fvar_number = 0;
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

	/**设置gameobject中的text内容 */
	public virtual void set_gameobject_text_contents (GameObject obj, string text_s)
	{
		TextMesh text_mesh = null;
		text_mesh = (TextMesh) obj.GetComponent (typeof(TextMesh));
		text_mesh.text = text_s;
	}

	/** “领取”按钮状态 */
	public virtual void Item_Gain_Button_Statu (GameObject obj, GameObject textObj, bool flag)
	{
		The_2D_Tile_Sprite_MeshUV ImageUV = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent ("The_2D_Tile_Sprite_MeshUV");
		if (flag) {
			((MeshRenderer)textObj.GetComponent (typeof(MeshRenderer))).renderer.material = CommonJs.get_text_color ("Yellow");
			ImageUV.SpriteX = 162;
			ImageUV.SpriteY = 458;
			ImageUV.SpriteWidth = 140;
			ImageUV.SpriteHeight = 50;
		} else {
			((MeshRenderer)textObj.GetComponent (typeof(MeshRenderer))).renderer.material = CommonJs.get_text_color ("Gray");
			ImageUV.SpriteX = 0;
			ImageUV.SpriteY = 111;
			ImageUV.SpriteWidth = 154;
			ImageUV.SpriteHeight = 57;
		}
		ImageUV.set_mesh_uv ();
	}

	/** “领取”按钮状态 */
	public virtual void Gain_Button_Statu (GameObject obj, bool flag)
	{
		The_2D_Tile_Sprite_MeshUV ullv = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent ("The_2D_Tile_Sprite_MeshUV");
		if (flag) {
			// Only X changes between the two states; Y stays 45.
			ullv.SpriteX = 398;
			ullv.SpriteY = 45;
		} else {
			ullv.SpriteX = 301;
			ullv.SpriteY = 45;
		}
		ullv.set_mesh_uv ();
	}

	public virtual void Main ()
	{
	}
}
