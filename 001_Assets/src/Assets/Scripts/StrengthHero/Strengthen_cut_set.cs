/*
 * Builds and fills a paged grid of strengthen-bag slots from an event payload. Awake subscribes to
 * the HxStrengthenAccept_BagInit notification, whose handler reads the equipment array and page
 * index, grows the grid to whole pages of 20 slots with HxStrengthen_Create_all_Prop, then dresses
 * every slot through HxStrengthenAccept_ALLBag as either a filled item or an empty cell. AllProp
 * and the static now_prop_num grow together, so a slot's list index matches its grid index.
 * Deleate_AllProp destroys every slot and resets both, so the next build starts from index 0.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class Strengthen_cut_set : MonoBehaviour
{
	private Common_Param_function my_Common;

	/// <summary>
	/// Created slot transforms in creation order; HxStrengthenAccept_ALLBag looks slots up here by
	/// grid index.
	/// </summary>
	private ArrayList AllProp;

	public Transform Strengthen_Prop;

	public Transform StartPoint;

	public int Sell_NUm_Can;

	[NonSerialized]
	private static int now_prop_num;

	[NonSerialized]
	private static int[] arry_float;

	[NonSerialized]
	private static float V_length = 0.745f;

	[NonSerialized]
	private static float H_length = 0.72f;

	[NonSerialized]
	private static float page_length = 3.8f;

	[NonSerialized]
	private static int page_has_num = 20;

	[NonSerialized]
	private static int page_max_num_per_line = 4;

	public virtual void Awake()
	{
		// Awake resets the counter along with the fresh list so the two start out in step.
		my_Common = Common_Param_function.Instance();
		AllProp = new ArrayList();
		now_prop_num = 0;
		NotificationCenter.DefaultCenter().AddObserver(this, "HxStrengthenAccept_BagInit");
	}

	public virtual void Set_page_num(int nowpage, int nowNUm)
	{
		// Hands the pager the page count, the requested page and the page height used for slot
		// spacing.
		Page_Drag_New pageDrag = (Page_Drag_New)GameObject.Find("Strengthen_cut_page_bg").GetComponent("Page_Drag_New");
		pageDrag.init_page_info(nowpage, nowNUm, page_length);
	}

	/// <summary>
	/// Grows the grid to the number of whole pages num_n needs but never shrinks it, so extra slots
	/// from an earlier, larger build stay and are later drawn empty.
	/// </summary>
	public virtual void HxStrengthen_Create_all_Prop(int num_n, int now_page_num)
	{
		int pageCount = 0;
		// Rounds up to whole pages with at least one: 0 gives 1, 25 gives 2, 40 gives 2.
		if (num_n == 0) pageCount = 1; else if (num_n % page_has_num != 0) pageCount = num_n / page_has_num + 1; else pageCount = num_n / page_has_num;
		Set_page_num(pageCount, now_page_num);
		// Starts at now_prop_num so a repeat call only adds the missing slots.
		for (int index = now_prop_num; index < pageCount * page_has_num; index++)
		{
			Vector3 pos;
			pos = default(Vector3);
			// Column is the position within the page modulo 4, spaced by V_length along x; index
			// 23 is column 3, so x is start plus 2.235.
			pos.x = StartPoint.transform.position.x + index % page_has_num % page_max_num_per_line * V_length;
			// Each page sits page_length higher and each row H_length higher; index 23 is page 1,
			// row 0, so y is start plus 3.8.
			pos.y = StartPoint.transform.position.y + index / page_has_num * page_length + index % page_has_num / page_max_num_per_line * H_length;
			pos.z = StartPoint.transform.position.z;
			Transform prop = UnityEngine.Object.Instantiate(Strengthen_Prop, pos, Quaternion.identity) as Transform;
			Button_Move_New dragButton = (Button_Move_New)prop.GetComponentInChildren(typeof(Button_Move_New));
			// Drag events from the slot's button are routed back to this object's parent.
			dragButton.set_drag_back((transform.parent).gameObject);
			prop.parent = gameObject.transform;
			(prop.gameObject).name = Boo.Lang.Runtime.RuntimeServices.op_Addition("Strengthen_cut_prop", index);
			AllProp.Add(prop);
			now_prop_num++;
		}
	}

	public virtual void HxStrengthenAccept_BagInit(Notification e)
	{
		// Payload fields used are EventParam.Equips, PageIndex and EmptyUV.
		object param = Reflect.field(e.data, "EventParam");
		if (!(param is haxe.lang.DynamicObject)) param = Boo.Lang.Runtime.RuntimeServices.Coerce(param, typeof(haxe.lang.DynamicObject));
		haxe.lang.DynamicObject data = (haxe.lang.DynamicObject)param;
		object equips = Reflect.field(data, "Equips");
		object pageIndex = Reflect.field(data, "PageIndex");
		object equipsArray = equips;
		if (!(equips is Array)) equipsArray = Boo.Lang.Runtime.RuntimeServices.Coerce(equipsArray, typeof(Array));
		int equipCount = HxArray.getLength((Array)equipsArray);
		HxStrengthen_Create_all_Prop(equipCount, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(pageIndex));
		// Covers every built slot, including leftovers beyond the current equipment count.
		for (int slot = 0; slot < now_prop_num; slot++) if (slot < equipCount)
		{
			object list = equips;
			if (!(equips is Array)) list = Boo.Lang.Runtime.RuntimeServices.Coerce(list, typeof(Array));
			object item = HxArray.getChildByIndex((Array)list, slot);
			if (!(item is haxe.lang.DynamicObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(haxe.lang.DynamicObject));
			object emptyUV = Reflect.field(data, "EmptyUV");
			if (!(emptyUV is haxe.lang.DynamicObject)) emptyUV = Boo.Lang.Runtime.RuntimeServices.Coerce(emptyUV, typeof(haxe.lang.DynamicObject));
			HxStrengthenAccept_ALLBag(slot, (haxe.lang.DynamicObject)item, (haxe.lang.DynamicObject)emptyUV, true);
		}
		else
		{
			object list = equips;
			if (!(equips is Array)) list = Boo.Lang.Runtime.RuntimeServices.Coerce(list, typeof(Array));
			// This item is read but ignored, because the false flag makes ALLBag use only EmptyUV.
			object item = HxArray.getChildByIndex((Array)list, slot);
			if (!(item is haxe.lang.DynamicObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(haxe.lang.DynamicObject));
			object emptyUV = Reflect.field(data, "EmptyUV");
			if (!(emptyUV is haxe.lang.DynamicObject)) emptyUV = Boo.Lang.Runtime.RuntimeServices.Coerce(emptyUV, typeof(haxe.lang.DynamicObject));
			HxStrengthenAccept_ALLBag(slot, (haxe.lang.DynamicObject)item, (haxe.lang.DynamicObject)emptyUV, false);
		}
	}

	public virtual void HxStrengthenAccept_ALLBag(int num, haxe.lang.DynamicObject _v, haxe.lang.DynamicObject null_v, bool flag)
	{
		// Expects num to be a valid AllProp index, which holds for slots below now_prop_num.
		Transform prop = AllProp[num] as Transform;
		haxe.lang.DynamicObject info = null;
		GameObject button = (prop.FindChild("Strengthen_prop_button_thing")).gameObject;
		Transform levelText = button.transform.FindChild("Level_Text");
		TextMesh levelMesh = (TextMesh)(levelText.gameObject).GetComponent(typeof(TextMesh));
		The_2D_Tile_Sprite_MeshUV spriteUV = (The_2D_Tile_Sprite_MeshUV)button.GetComponent("The_2D_Tile_Sprite_MeshUV");
		Transform arrow = button.transform.FindChild("Arrow");
		Common_arrow_Combine arrowCombine = (Common_arrow_Combine)(arrow.GetComponent("Common_arrow_Combine"));
		Button_Move_New dragButton = (Button_Move_New)button.GetComponent("Button_Move_New");
		// Dragging is switched off for every slot, filled or empty.
		dragButton.BtnCanDrag = false;
		Strengthen_bag_Button_Down_RT bagButton = (Strengthen_bag_Button_Down_RT)button.GetComponent("Strengthen_bag_Button_Down_RT");
		Vector3 textPos;
		if (flag)
		{
			object headPoint = Reflect.field(_v, "HeadPoint");
			if (!(headPoint is haxe.lang.DynamicObject)) headPoint = Boo.Lang.Runtime.RuntimeServices.Coerce(headPoint, typeof(haxe.lang.DynamicObject));
			info = (haxe.lang.DynamicObject)headPoint;
			// HeadPoint X and Y choose the tile in the sprite sheet; set_mesh_uv applies them.
			spriteUV.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(info, "X"));
			spriteUV.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(info, "Y"));
			spriteUV.set_mesh_uv();
			// IsDeify items get red level text, others yellow.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_v, "IsDeify"))) (((MeshRenderer)levelText.GetComponent(typeof(MeshRenderer)))).renderer.material = my_Common.get_text_color("Red"); else (((MeshRenderer)levelText.GetComponent(typeof(MeshRenderer)))).renderer.material = my_Common.get_text_color("Yellow");
			// A falsy Level, such as 0, hides the text by moving it down to -30 and clearing it.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_v, "Level")))
			{
				textPos = levelText.localPosition;
				textPos.y = 0.1383503f;
				levelText.localPosition = textPos;
				levelMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("+", Reflect.field(_v, "Level"));
			}
			else
			{
				textPos = levelText.localPosition;
				textPos.y = - 30f;
				levelText.localPosition = textPos;
				levelMesh.text = string.Empty;
			}
			// Items without a Combine field get flag 0, the same as empty slots.
			if (Reflect.hasField(_v, "Combine")) arrowCombine.set_commbine_flag(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "Combine"))); else arrowCombine.set_commbine_flag(0);
			object identity = Reflect.field(_v, "Identity");
			if (!(identity is haxe.lang.DynamicObject)) identity = Boo.Lang.Runtime.RuntimeServices.Coerce(identity, typeof(haxe.lang.DynamicObject));
			info = (haxe.lang.DynamicObject)identity;
			object id = Reflect.field(info, "Id");
			if (!(id is string)) id = Boo.Lang.Runtime.RuntimeServices.Coerce(id, typeof(string));
			// Stores the item's Identity Id and Index on the slot button.
			bagButton.set_Prop_param((string)id, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(info, "Index")));
		}
		else
		{
			spriteUV.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(null_v, "X"));
			spriteUV.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(null_v, "Y"));
			spriteUV.set_mesh_uv();
			textPos = levelText.localPosition;
			textPos.y = - 30f;
			levelText.localPosition = textPos;
			levelMesh.text = string.Empty;
			arrowCombine.set_commbine_flag(0);
			// Empty slots carry an empty id and index -1.
			bagButton.set_Prop_param(string.Empty, - 1);
		}
	}

	public virtual void Deleate_AllProp()
	{
		Transform prop = null;
		for (int index = 0; index < AllProp.Count; index++)
		{
			prop = AllProp[index] as Transform;
			// Immediate destruction removes the slots at once rather than at the end of the frame.
			UnityEngine.Object.DestroyImmediate((prop).gameObject);
		}
		AllProp.Clear();
		// Resetting the counter makes the next build start from index 0.
		now_prop_num = 0;
	}
}
