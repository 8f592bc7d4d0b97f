/*
 * Lays out a pool of discount item prefabs in pages of four and fills them with item data.
 * Create_all_Ietm must run first to build AllItems. Create_Ietm then shows or hides pool entries
 * by z depth. Set_Item_Data and time_text_set find named children of one entry by index and write
 * its texts, button ids and sprite coordinates. Awake caches the shared Common_Param_function
 * instance that turns colour names into materials.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class DiscountStores_Cut_Set : MonoBehaviour {

	/// <summary>
	/// V_length is the x gap between the two columns of a page, H_length the y gap between its two
	/// rows, and page_length the x offset from one page of page_has_num items to the next.
	/// </summary>
	[NonSerialized]
	private static float V_length = 2.327227f;

	[NonSerialized]
	private static float H_length = 1.352574f;

	[NonSerialized]
	private static float page_length = 5.11094f;

	[NonSerialized]
	private static int page_has_num = 4;

	public ArrayList AllItems;

	public Transform Discount_Item;

	public Transform StartPoint;

	private Common_Param_function CommonJs;

	public virtual void Awake() {
 		this.CommonJs = Common_Param_function.Instance();
	}

	public virtual void Create_all_Ietm(int ItemsNums) {
		this.AllItems = new ArrayList();
		for(int num = 0; num < ItemsNums; num++) {
			var new_Vec3 = default(Vector3);
			// Integer division picks the page and the parity picks the column. For num 5, page 1
			// and column 1 give x = 5.11094 + 2.327227 = 7.438167, and 5 % 4 / 2 = 0 puts the item
			// on row 0.
			new_Vec3.x = num / page_has_num * page_length + num % page_has_num % 2 * V_length;
			new_Vec3.y = num % page_has_num / 2 * H_length;
			new_Vec3.z = 2;
			var new_item = UnityEngine.Object.Instantiate(Discount_Item, new_Vec3, UnityEngine.Quaternion.identity) as Transform;
			new_item.parent = this.gameObject.transform;
			new_item.gameObject.name = RuntimeServices.op_Addition("Discount_cut_item", num);
			this.AllItems.Add(new_item);
		}
	}

	/// <summary>
	/// Every pooled item is first reset to z 2, then those at index ItemsNums or higher are pushed
	/// to z 50. A call with 3 leaves indices 0 to 2 at z 2. AllItems must already be filled.
	/// </summary>
	public virtual void Create_Ietm(int ItemsNums) {
		for(int count = 0; count < this.AllItems.Count; count++) {
			var item_obj_1 = AllItems[count] as Transform;
			var shown_z = 2;
			var shown_pos = item_obj_1.transform.localPosition;
			shown_pos.z = shown_z;
			item_obj_1.transform.localPosition = shown_pos;
			if(count >= ItemsNums) {
				var new_z = 50;
				var hidden_pos = item_obj_1.transform.localPosition;
				hidden_pos.z = new_z;
				item_obj_1.transform.localPosition = hidden_pos;
			}
		}
	}

	/// <summary>
	/// Reads id, isshow, point, name, nameColor, oldprice, newprice, num and lefttime from e. num
	/// must be a valid index into AllItems, and each named child must exist under that item.
	/// </summary>
	public virtual void Set_Item_Data(int num, DynamicObject e) {
		var item_obj_1 = AllItems[num] as Transform;
		var a_btn_go = (item_obj_1.FindChild("DiscountItembuy_btn")).gameObject;
		var a_pic_go = (item_obj_1.FindChild("DiscountItem_Item_pic")).gameObject;
		var a_atime_go = (item_obj_1.FindChild("DiscountItem_item_time_text")).gameObject;
		var a_name_go = (item_obj_1.FindChild("DiscountItem_item_name_text")).gameObject;
		var a_nums_go = (item_obj_1.FindChild("DiscountItem_num_text")).gameObject;
		var a_oprice_go = (item_obj_1.FindChild("DiscountItem_item_price_text")).gameObject;
		var a_nprice_go = (item_obj_1.FindChild("DiscountItem_item_discount_price_text")).gameObject;
		var buy_btn = (DiscountStores_Click_Event) a_btn_go.GetComponent("DiscountStores_Click_Event");
		var buy_id = Reflect.field(e, "id");
		buy_btn.ItemId = (string) (buy_id is string ? buy_id : RuntimeServices.Coerce(buy_id, typeof(string)));
		var a_ef_go = (item_obj_1.FindChild("DiscountItem_effect_show")).gameObject;
		DiscountStores_Click_Event btn_1;
		string new_time_text;
		// The effect child sits at y 0 only when isshow equals 1; any other value moves it to y
		// -20.
		if(RuntimeServices.EqualityOperator(Reflect.field(e, "isshow"), 1)) {
			var shown_y = 0;
			var shown_pos = a_ef_go.transform.localPosition;
			shown_pos.y = shown_y;
			a_ef_go.transform.localPosition = shown_pos;
		} else {
			var hidden_y = -20;
			var hidden_pos = a_ef_go.transform.localPosition;
			hidden_pos.y = hidden_y;
			a_ef_go.transform.localPosition = hidden_pos;
		}
		btn_1 = (DiscountStores_Click_Event) a_pic_go.GetComponent("DiscountStores_Click_Event");
		var pic_id = Reflect.field(e, "id");
		btn_1.ItemId = (string) (pic_id is string ? pic_id : RuntimeServices.Coerce(pic_id, typeof(string)));
		this.pic_position_set(a_pic_go, (DynamicObject) (Reflect.field(e, "point") is DynamicObject ? Reflect.field(e, "point") : RuntimeServices.Coerce(Reflect.field(e, "point"), typeof(DynamicObject))));
		this.set_gameobject_text_contents(a_name_go, (string) (Reflect.field(e, "name") is string ? Reflect.field(e, "name") : RuntimeServices.Coerce(Reflect.field(e, "name"), typeof(string))), (string) (Reflect.field(e, "nameColor") is string ? Reflect.field(e, "nameColor") : RuntimeServices.Coerce(Reflect.field(e, "nameColor"), typeof(string))));
		// Numbers become text by concatenating them with an empty string. The empty colour
		// argument leaves the text's current material in place.
		this.set_gameobject_text_contents(a_oprice_go, RuntimeServices.op_Addition(Reflect.field(e, "oldprice"), string.Empty), string.Empty);
		this.set_gameobject_text_contents(a_nprice_go, RuntimeServices.op_Addition(Reflect.field(e, "newprice"), string.Empty), string.Empty);
		this.set_gameobject_text_contents(a_nums_go, RuntimeServices.op_Addition(Reflect.field(e, "num"), string.Empty), string.Empty);
		new_time_text = null;
		if(RuntimeServices.EqualityOperator(Reflect.field(e, "lefttime"), -1)) {
			new_time_text = "倒计时：永久";
		} else {
			new_time_text = RuntimeServices.op_Addition("倒计时：", Reflect.field(e, "lefttime"));
		}
	}

	/// <summary>
	/// Puts the fixed countdown label in front of the given text and writes the result into the
	/// time child of item num.
	/// </summary>
	public virtual void time_text_set(int num, string timeTextString) {
		var item_obj_1 = AllItems[num] as Transform;
		var a_atime_go = (item_obj_1.FindChild("DiscountItem_item_time_text")).gameObject;
		this.set_gameobject_text_contents(a_atime_go, RuntimeServices.op_Addition("倒计时：", timeTextString), string.Empty);
	}

	public virtual void set_gameobject_show_hide(GameObject obj, float _p) {
		var new_y = _p;
		var new_pos = obj.transform.localPosition;
		new_pos.y = new_y;
		obj.transform.localPosition = new_pos;
	}

	/// <summary>
	/// Assumes obj has a TextMesh. A non-empty colour name is resolved through CommonJs into a
	/// material for the MeshRenderer.
	/// </summary>
	public virtual void set_gameobject_text_contents(GameObject obj, string text_s, string color) {
		TextMesh mdtxt = null;
		mdtxt = (TextMesh) obj.GetComponent(typeof(TextMesh));
		mdtxt.text = text_s;
		if(color != string.Empty) {
			((MeshRenderer) obj.GetComponent(typeof(MeshRenderer))).renderer.material = CommonJs.get_text_color(color);
		}
	}

	/// <summary>
	/// Copies the X and Y fields of p, unboxed as floats, into the sprite, then rebuilds its mesh
	/// UVs so the new coordinates take effect.
	/// </summary>
	public virtual void pic_position_set(GameObject obj, DynamicObject p) {
		var eid = (The_2D_Tile_Sprite_MeshUV) obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
		eid.SpriteX = (float) RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
		eid.SpriteY = (float) RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
		eid.set_mesh_uv();
	}

	public virtual void Main() {
	}
}
