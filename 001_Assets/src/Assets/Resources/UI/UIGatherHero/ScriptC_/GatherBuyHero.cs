/*
 * Fills one shared popup with content for three modes: a buy prompt, a gather-success report and a
 * strengthen-success report. Each handler reads values from the notification's EventParam with
 * Reflect.field and coerces them with the Boo runtime. It then sets the title TextMesh, the head
 * sprite cell and the ColorTextMain body, all found under apb's child GatherBuyHero. WindName
 * records which mode was last filled, and SampleId records the buy target.
 * GatherBuyHero_Button_CloseWin and GatherBuyHero_Button_Comfirm read both back when pressed, so a
 * handler must have run before those buttons are used.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GatherBuyHero : MonoBehaviour
{
	/// <summary>
	/// Root whose child GatherBuyHero holds the Hero_Text_Title, HeroHead, ColorFont and
	/// Strengthen_Text nodes; every lookup below starts here, so it must be assigned before any
	/// notification arrives.
	/// </summary>
	public Transform apb;

	/// <summary>
	/// Set only by the buy handler and sent back by the confirm button; gather and strengthen
	/// events leave the last value in place.
	/// </summary>
	public string SampleId;

	/// <summary>
	/// Holds "Buy", "GatherSucces" or "StrengthSuccess" after a matching event, and null before
	/// any; the close and confirm buttons branch on these exact spellings.
	/// </summary>
	public string WindName;

	public virtual void Awake()
	{
		// Registers under names that match the two handler methods below, so one component serves
		// both popups.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_BuyWindow_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_GatherSuccess_Init");
	}

	public virtual void on_BuyWindow_Init(Notification e)
	{
		// Any EventThingsName other than Init is ignored, leaving WindName, SampleId and the shown
		// content unchanged.
		if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			return;
		}
		WindName = "Buy";
		// EventParam is coerced to DynamicObject only when it is not one already; the fields below
		// are then read from it by name.
		object obj = Reflect.field(e.data, "EventParam");
		if (!(obj is DynamicObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
		}
		DynamicObject dynamicObject = (DynamicObject)obj;
		GatherBuyHero gatherBuyHero = this;
		object obj2 = Reflect.field(dynamicObject, "SampleId");
		if (!(obj2 is string))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(string));
		}
		gatherBuyHero.SampleId = (string)obj2;
		// Std.string turns whatever BuyGeste holds into text, so a number such as 500 shows as
		// "500"; OwnGeste is handled the same way.
		string text = Std.@string(Reflect.field(dynamicObject, "BuyGeste"));
		object obj3 = Reflect.field(dynamicObject, "NickName");
		if (!(obj3 is string))
		{
			obj3 = RuntimeServices.Coerce(obj3, typeof(string));
		}
		string text2 = (string)obj3;
		string text3 = Std.@string(Reflect.field(dynamicObject, "OwnGeste"));
		// HeadMap is a nested object whose X and Y pick the head sprite cell; here both are
		// unboxed as int.
		int num = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(dynamicObject, "HeadMap"), "X"));
		int num2 = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(dynamicObject, "HeadMap"), "Y"));
		TextMesh textMesh = (TextMesh)apb.FindChild("GatherBuyHero").FindChild("Hero_Text_Title").GetComponent(typeof(TextMesh));
		textMesh.text = "购买伙伴";
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)apb.FindChild("GatherBuyHero").FindChild("HeroHead").GetComponent("The_2D_Tile_Sprite_MeshUV");
		the_2D_Tile_Sprite_MeshUV.SpriteX = num;
		the_2D_Tile_Sprite_MeshUV.SpriteY = num2;
		// Called only after both coordinates are assigned, so it works from the new cell.
		the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
		ColorTextMain colorTextMain = (ColorTextMain)apb.FindChild("GatherBuyHero").FindChild("ColorFont").GetComponent("ColorTextMain");
		colorTextMain.TextChangeDynamic = false;
		// The required amount, the nickname and the owned amount are spliced between fixed
		// segments carrying <s:> and <c:> tags; the next line stores the same string in Text, so
		// an edit must be made to both copies.
		colorTextMain.change_text(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.048><c:ffffff>你需要<c:00ff00>", text), "<c:ffffff>声望才能将【<c:00ff00>"), text2), "<c:ffffff>】入伙成友<n><c:ffff00>你当前拥有的声望：<c:ffffff>"), text3), "<n><n>你可以通过竞技、阵营大混战和BOSS战<n>活动等获得声望。"));
		colorTextMain.Text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.048><c:ffffff>你需要<c:00ff00>", text), "<c:ffffff>声望才能将【<c:00ff00>"), text2), "<c:ffffff>】入伙成友<n><c:ffff00>你当前拥有的声望：<c:ffffff>"), text3), "<n><n>你可以通过竞技、阵营大混战和BOSS战<n>活动等获得声望。");
	}

	public virtual void on_GatherSuccess_Init(Notification e)
	{
		object obj = Reflect.field(e.data, "EventParam");
		if (!(obj is DynamicObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
		}
		DynamicObject dynamicObject = (DynamicObject)obj;
		// These three lookups run before EventThingsName is checked, so a missing child throws
		// even for an event that neither branch handles.
		TextMesh textMesh = (TextMesh)apb.FindChild("GatherBuyHero").FindChild("Hero_Text_Title").GetComponent(typeof(TextMesh));
		ColorTextMain colorTextMain = (ColorTextMain)apb.FindChild("GatherBuyHero").FindChild("ColorFont").gameObject.GetComponent("ColorTextMain");
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)apb.FindChild("GatherBuyHero").FindChild("HeroHead").GetComponent("The_2D_Tile_Sprite_MeshUV");
		// Declared outside the branches because both set them: text receives the quality tag and
		// text2 the Name field.
		string text = null;
		string text2 = null;
		// Init fills the gather-success view and StrengthInit below fills the strengthen view; any
		// other name changes nothing after the lookups.
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			WindName = "GatherSucces";
			object obj2 = Reflect.field(dynamicObject, "NickName");
			if (!(obj2 is string))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(string));
			}
			string text3 = (string)obj2;
			object obj3 = Reflect.field(dynamicObject, "Name");
			if (!(obj3 is string))
			{
				obj3 = RuntimeServices.Coerce(obj3, typeof(string));
			}
			text2 = (string)obj3;
			string text4 = Std.@string(Reflect.field(dynamicObject, "AddAttr"));
			string text5 = Std.@string(Reflect.field(dynamicObject, "AddAttrMax"));
			int num = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(dynamicObject, "HeadMap"), "X"));
			int num2 = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(dynamicObject, "HeadMap"), "Y"));
			GatherBuyHero gatherBuyHero = this;
			object obj4 = Reflect.field(dynamicObject, "Quality");
			if (!(obj4 is string))
			{
				obj4 = RuntimeServices.Coerce(obj4, typeof(string));
			}
			// The quality tag is placed directly before the nickname in the message; an unknown
			// quality gives null here.
			text = gatherBuyHero.getQualityValue((string)obj4);
			object obj5 = Reflect.field(dynamicObject, "AddType");
			if (!(obj5 is string))
			{
				obj5 = RuntimeServices.Coerce(obj5, typeof(string));
			}
			string text6 = (string)obj5;
			textMesh.text = "参悟成功";
			the_2D_Tile_Sprite_MeshUV.SpriteX = num;
			the_2D_Tile_Sprite_MeshUV.SpriteY = num2;
			the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			colorTextMain.TextChangeDynamic = false;
			// Composes Name, then the quality tag with the nickname, then AddType with AddAttr and
			// again AddType with AddAttrMax; for AddType Attack, AddAttr 10 and AddAttrMax 50 the
			// two value lines end in Attack：10 and Attack：50.
			colorTextMain.change_text(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.048><c:ffffff>以后人们称呼【", text2), "】为【"), text), text3), "<c:ffffff>】<n><n>所有上阵伙伴获得参悟属性：<n><c:00ff00>"), text6), "："), text4), "<n><c:ffffff>提升【"), text3), "】霸气最多可以获得参悟属性：<n><c:00ff00>"), text6), "："), text5));
			colorTextMain.Text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.048><c:ffffff>以后人们称呼【", text2), "】为【"), text), text3), "<c:ffffff>】<n><n>所有上阵伙伴获得参悟属性：<n><c:00ff00>"), text6), "："), text4), "<n><c:ffffff>提升【"), text3), "】霸气最多可以获得参悟属性：<n><c:00ff00>"), text6), "："), text5);
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "StrengthInit"))
		{
			WindName = "StrengthSuccess";
			textMesh.text = "强化成功";
			// In this branch HeadMap X and Y are unboxed as float before being assigned to SpriteX
			// and SpriteY.
			the_2D_Tile_Sprite_MeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(dynamicObject, "HeadMap"), "X"));
			the_2D_Tile_Sprite_MeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(dynamicObject, "HeadMap"), "Y"));
			the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			Transform transform = apb.FindChild("GatherBuyHero").FindChild("Strengthen_Text");
			TextMesh textMesh2 = (TextMesh)transform.GetComponentInChildren(typeof(TextMesh));
			// Prefixes the level with a plus sign, so StrengthenLevel 5 shows as +5.
			textMesh2.text = RuntimeServices.op_Addition("+", Reflect.field(dynamicObject, "StrengthenLevel"));
			colorTextMain.TextChangeDynamic = false;
			GatherBuyHero gatherBuyHero2 = this;
			object obj6 = Reflect.field(dynamicObject, "Quality");
			if (!(obj6 is string))
			{
				obj6 = RuntimeServices.Coerce(obj6, typeof(string));
			}
			text = gatherBuyHero2.getQualityValue((string)obj6);
			object obj7 = Reflect.field(dynamicObject, "Name");
			if (!(obj7 is string))
			{
				obj7 = RuntimeServices.Coerce(obj7, typeof(string));
			}
			text2 = (string)obj7;
			// StrengthenAttr is appended as-is after two <n> tags, following the quality tag and
			// Name; the next line stores the same value in Text.
			colorTextMain.change_text(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.048><c:ffffff>强化伙伴【", text), text2), "<c:ffffff>】挑战成功"), "<n><n>"), Reflect.field(dynamicObject, "StrengthenAttr")));
			colorTextMain.Text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.048><c:ffffff>强化伙伴【", text), text2), "<c:ffffff>】挑战成功"), "<n><n>"), Reflect.field(dynamicObject, "StrengthenAttr"));
		}
	}

	/// <summary>
	/// Maps a quality name to a &lt;c:&gt; tag; for example "Blue" gives "&lt;c:00c8ff&gt;" and
	/// "Gold" gives "&lt;c:ffff00&gt;". Matching is exact and case-sensitive, and any other value,
	/// including null, returns null.
	/// </summary>
	public virtual string getQualityValue(string _param)
	{
		string result = null;
		string text = _param;
		switch (text)
		{
		case "Green":
			result = "<c:00ff00>";
			break;
		case "Blue":
			result = "<c:00c8ff>";
			break;
		case "Purple":
			result = "<c:ff00ff>";
			break;
		case "Orange":
			result = "<c:ff6400>";
			break;
		case "Red":
			result = "<c:ff0000>";
			break;
		case "Gold":
			result = "<c:ffff00>";
			break;
		}
		return result;
	}

	public virtual void Main()
	{
	}
}
