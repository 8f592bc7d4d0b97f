/*
 * Drives a strengthen window: it shows and hides the window, draws the selected item's details on
 * text meshes and sprites, and plays the result effect after a refine. Data comes in through two
 * notifications whose payload carries an "EventThingsName" key and, for most cases, an
 * "EventParam" object. on_HxStrengthenAccept either forwards the payload as a new notification,
 * fills the panel through HxStrengthenAccept_PropInit, updates the cooling time, or spawns effect
 * prefabs. HxStrengthenAccept_PropInit also writes Id, Index and isDeify into HxStrengthen_p,
 * while glod_flag and EquipSelected carry over from one call to the next. Awake must run first,
 * since every handler relies on the scene objects it caches.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Strengthen_frame_Accept : MonoBehaviour
{
	/// <summary>
	/// Set in Awake from Common_Param_function.Instance(); this class uses it only to get a text
	/// material by color name ("White", "Gray", "Yellow", "Red" or the payload's Color).
	/// </summary>
	private Common_Param_function my_Common;

	/// <summary>
	/// Holds the state for the current selection: Id, Index and, for selectable items, isDeify.
	/// Index is the item's own index, -3 when both strengthen and deify are at maximum, and -1
	/// after the panel is cleared.
	/// </summary>
	public haxe.lang.DynamicObject HxStrengthen_p;

	/// <summary>
	/// Found in Awake on the scene object "Strengthen_cut_thing"; the hide path calls
	/// Deleate_AllProp on it before the window is destroyed.
	/// </summary>
	private Strengthen_cut_set Strengthen_cut_set_my;

	/// <summary>
	/// Gold option state. It only changes when a PropInit payload has a "Goldselect" field, so it
	/// otherwise keeps the last value across calls. Awake starts it false.
	/// </summary>
	public bool glod_flag;

	public Transform Strengthen_cut_T;

	public Transform qianghua_effec;

	public Transform qianghua_OK;

	public Transform qianghua_fail;

	public Transform shenhua_OK;

	public Transform shenhua_fail;

	/// <summary>
	/// Component found among the children of Center_UI_Obj; it receives center_set_select with the
	/// item index, or -1 when nothing is selected.
	/// </summary>
	private Common_People_Center_UI Center_UI_p;

	/// <summary>
	/// Object tagged "Game_people_Center". PropInit moves it between y = 0 (Role tab) and y = -15
	/// (Bag tab), and the hide path destroys it.
	/// </summary>
	private GameObject Center_UI_Obj;

	public Transform Strengthen_cut_select_p;

	/// <summary>
	/// Two labels for the pair of buttons in Stength_trans, used once strengthen level is at
	/// maximum; strength_arr is the matching pair for normal strengthening.
	/// </summary>
	private string[] deify_arr;

	private string[] strength_arr;

	/// <summary>
	/// HeadPoint object from the last payload that had no Identity;
	/// HxStrengthenAccept_PropInit_null reads its X and Y, so it must be stored before that method
	/// runs.
	/// </summary>
	private haxe.lang.DynamicObject null_ev;

	public Material[] Material_btn;

	/// <summary>
	/// set_btn_Status reads entries 0 and 1, and each must have a child "button" with a child
	/// "txt".
	/// </summary>
	public Transform[] Stength_trans;

	/// <summary>
	/// Two header tab buttons: index 0 is lit for Head "Role" and index 1 for Head "Bag".
	/// </summary>
	public Transform[] Pack_Btn_trans;

	public GameObject Strengthen_frame_right_gold_select;

	public GameObject Strengthen_frame_right_gold_frame;

	public GameObject Strengthen_frame_right_Coolingtime_button;

	/// <summary>
	/// Becomes true the first time a PropInit payload has a "Name" field and is never set back to
	/// false in this class. While true, the gold frame sits at y = 3.392568.
	/// </summary>
	private bool EquipSelected;

	public Strengthen_frame_Accept()
	{
		Pack_Btn_trans = new Transform[2];
	}

	public virtual void Awake()
	{
		// The observer names registered here match the two handler method names below.
		NotificationCenter.DefaultCenter().AddObserver((object)this, "on_HxStrengthenFrameShowClose");
		NotificationCenter.DefaultCenter().AddObserver((object)this, "on_HxStrengthenAccept");
		my_Common = Common_Param_function.Instance();
		HxStrengthen_p = new haxe.lang.DynamicObject();
		// Find returns null when the object is absent, and the GetComponent call on it then
		// throws, so these scene objects must exist when Awake runs.
		Strengthen_cut_set_my = (Strengthen_cut_set)GameObject.Find("Strengthen_cut_thing").GetComponent("Strengthen_cut_set");
		Center_UI_Obj = GameObject.FindWithTag("Game_people_Center");
		Center_UI_p = (Common_People_Center_UI)Center_UI_Obj.GetComponentInChildren(typeof(Common_People_Center_UI));
		deify_arr = new string[2]
		{
			"\u9B54 \u5316",
			"\u9B54\u531610\u6B21"
		};
		strength_arr = new string[2]
		{
			"\u5F3A \u5316",
			"\u5F3A\u531610\u6B21"
		};
		// Starts with the gold option off: the select sprite is not rendered, and the gold frame
		// is set to y = -30, the same value this class writes when it clears other elements.
		glod_flag = false;
		Strengthen_frame_right_gold_select.renderer.enabled = false;
		Vector3 localPosition = Strengthen_frame_right_gold_frame.transform.localPosition;
		float y = (localPosition.y = -30f);
		Vector3 vector = (Strengthen_frame_right_gold_frame.transform.localPosition = localPosition);
	}

	public virtual IEnumerator on_HxStrengthenFrameShowClose(Notification e)
	{
		// Runs as a coroutine so the hide branch can wait. A value other than "Show" or "Hide"
		// does nothing.
		object obj = Reflect.field((object)e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(obj, (object)"Show"))
		{
			// Click layer 1 while the window is open; the hide path sets it back to 0.
			ClickLayer.NowClickLayer = 1;
			((Component)this).animation.Play("Windows_Show");
		}
		else if (RuntimeServices.EqualityOperator(obj, (object)"Hide"))
		{
			((Component)this).animation.Play("Windows_Hide");
			// Waits for the full length of the hide clip, so teardown starts only after the
			// animation has played.
			yield return new WaitForSeconds(((Component)this).animation["Windows_Hide"].clip.length);
			ClickLayer.NowClickLayer = 0;
			// Teardown order: reset the click layer, clear props through Strengthen_cut_set_my,
			// then destroy the center UI and the "Strengthen(Clone)" window object immediately.
			Strengthen_cut_set_my.Deleate_AllProp();
			UnityEngine.Object.DestroyImmediate(Center_UI_Obj);
			GameObject obj2 = GameObject.Find("Strengthen(Clone)");
			UnityEngine.Object.DestroyImmediate((UnityEngine.Object)obj2);
		}
	}

	public virtual void on_HxStrengthenAccept(Notification e)
	{
		// Dispatches on EventThingsName; a name matching none of the cases below is ignored.
		object obj = Reflect.field((object)e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(obj, (object)"SelectInit"))
		{
			// SelectInit, EquipInit and BagInit are not handled here: the same payload is posted
			// again under another notification name.
			NotificationCenter.DefaultCenter().PostNotification((object)this, "on_HxPeoplePropertyPeople", (object)e.data);
			return;
		}
		if (RuntimeServices.EqualityOperator(obj, (object)"EquipInit"))
		{
			NotificationCenter.DefaultCenter().PostNotification((object)this, "on_HxPeoplePropertyCenter", (object)e.data);
			return;
		}
		if (RuntimeServices.EqualityOperator(obj, (object)"PropInit"))
		{
			object obj2 = Reflect.field((object)e.data, "EventParam");
			object _v = obj2;
			// EventParam is used as is when it is already a DynamicObject; otherwise Boo's runtime
			// coerces it before the cast.
			if (_v is haxe.lang.DynamicObject)
			{
				_v = obj2;
			}
			else
			{
				_v = RuntimeServices.Coerce(obj2, typeof(haxe.lang.DynamicObject));
			}
			HxStrengthenAccept_PropInit((haxe.lang.DynamicObject)_v);
			return;
		}
		if (RuntimeServices.EqualityOperator(obj, (object)"BagInit"))
		{
			NotificationCenter.DefaultCenter().PostNotification((object)this, "HxStrengthenAccept_BagInit", (object)e.data);
			return;
		}
		if (RuntimeServices.EqualityOperator(obj, (object)"CoolingTime"))
		{
			object obj3 = Reflect.field((object)e.data, "EventParam");
			object _v2 = obj3;
			if (_v2 is string)
			{
				_v2 = obj3;
			}
			else
			{
				// The cooling time arrives as text, for example "00:05:12"; it is coerced to
				// string when it is not one already.
				_v2 = RuntimeServices.Coerce(obj3, typeof(string));
			}
			HxStrengthen_CoolingTime((string)_v2);
		}
		else
		{
			if (!RuntimeServices.EqualityOperator(obj, (object)"RefineResult"))
			{
				return;
			}
			// Removes any effect objects left from an earlier result, found by their clone names,
			// so a new result does not stack on top of an old one.
			GameObject gameObject = GameObject.Find("Strengthen_effect(Clone)");
			if ((bool)gameObject)
			{
				UnityEngine.Object.DestroyImmediate((UnityEngine.Object)gameObject);
			}
			gameObject = GameObject.Find("Strengthen_ok(Clone)");
			if ((bool)gameObject)
			{
				UnityEngine.Object.DestroyImmediate((UnityEngine.Object)gameObject);
			}
			gameObject = GameObject.Find("Strengthen_fail(Clone)");
			if ((bool)gameObject)
			{
				UnityEngine.Object.DestroyImmediate((UnityEngine.Object)gameObject);
			}
			gameObject = GameObject.Find("Deify_ok(Clone)");
			if ((bool)gameObject)
			{
				UnityEngine.Object.DestroyImmediate((UnityEngine.Object)gameObject);
			}
			gameObject = GameObject.Find("Deify_fail(Clone)");
			if ((bool)gameObject)
			{
				UnityEngine.Object.DestroyImmediate((UnityEngine.Object)gameObject);
			}
			object obj4 = Reflect.field((object)e.data, "EventParam");
			// Choice of effect: deify and success spawns qianghua_effec plus shenhua_OK; deify and
			// failure spawns shenhua_fail; non-deify success spawns qianghua_effec plus
			// qianghua_OK; non-deify failure spawns qianghua_fail.
			if (RuntimeServices.ToBool(Reflect.field((object)obj4, "IsDeify")))
			{
				if (RuntimeServices.ToBool(Reflect.field((object)obj4, "IsSuccess")))
				{
					UnityEngine.Object.Instantiate((UnityEngine.Object)qianghua_effec);
					UnityEngine.Object.Instantiate((UnityEngine.Object)shenhua_OK);
				}
				else
				{
					UnityEngine.Object.Instantiate((UnityEngine.Object)shenhua_fail);
				}
			}
			else if (RuntimeServices.ToBool(Reflect.field((object)obj4, "IsSuccess")))
			{
				UnityEngine.Object.Instantiate((UnityEngine.Object)qianghua_effec);
				UnityEngine.Object.Instantiate((UnityEngine.Object)qianghua_OK);
			}
			else
			{
				UnityEngine.Object.Instantiate((UnityEngine.Object)qianghua_fail);
			}
		}
	}

	/// <summary>
	/// Shows the remaining cooling time next to the cooling button, or clears it when time is up.
	/// </summary>
	public virtual void HxStrengthen_CoolingTime(string _v)
	{
		GameObject gameObject = Strengthen_frame_right_Coolingtime_button;
		TextMesh textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_coolingtime_txt").GetComponent("TextMesh");
		// Only the exact string "00:00:00" counts as finished: the text empties and the button
		// goes to y = -30. Any other value, including an empty string, takes the active path
		// below.
		if (_v == "00:00:00")
		{
			textMesh.text = string.Empty;
			float y = -30f;
			Vector3 localPosition = gameObject.transform.localPosition;
			float num = (localPosition.y = y);
			Vector3 vector = (gameObject.transform.localPosition = localPosition);
			return;
		}
		// For example, "00:05:12" shows the fixed prefix followed by "00:05:12", and the button
		// moves to y = 3.591766.
		textMesh.text = RuntimeServices.op_Addition("\u51B7\u5374\u65F6\u95F4", _v);
		float y2 = 3.591766f;
		Vector3 localPosition2 = gameObject.transform.localPosition;
		float num2 = (localPosition2.y = y2);
		Vector3 vector2 = (gameObject.transform.localPosition = localPosition2);
	}

	public virtual void HxStrengthenAccept_PropInit_Head_Button(int index, bool flag)
	{
		// index must be 0 or 1. Active (flag true) uses sprite cell (0, 455) with white text;
		// inactive uses (88, 0) with gray text.
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)((Component)Pack_Btn_trans[index]).GetComponent("The_2D_Tile_Sprite_MeshUV");
		if (flag)
		{
			the_2D_Tile_Sprite_MeshUV.SpriteX = 0;
			the_2D_Tile_Sprite_MeshUV.SpriteY = 455;
			((Component)Pack_Btn_trans[index].Find("Text")).renderer.material = my_Common.get_text_color("White");
		}
		else
		{
			the_2D_Tile_Sprite_MeshUV.SpriteX = 88;
			the_2D_Tile_Sprite_MeshUV.SpriteY = 0;
			((Component)Pack_Btn_trans[index].Find("Text")).renderer.material = my_Common.get_text_color("Gray");
		}
		// The new SpriteX and SpriteY only take effect after set_mesh_uv is called.
		the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
	}

	public virtual void Set_Textmesh_param(string name, string _v)
	{
		// A null or empty value gives an empty text; otherwise the value is appended to an empty
		// string.
		TextMesh textMesh = (TextMesh)GameObject.Find(name).GetComponent("TextMesh");
		if (!string.IsNullOrEmpty(_v))
		{
			textMesh.text = RuntimeServices.op_Addition(string.Empty, _v);
		}
		else
		{
			textMesh.text = string.Empty;
		}
	}

	public virtual void set_btn_Status(bool flag, string[] textArr)
	{
		// Always updates both buttons and reads textArr[0] and textArr[1], so textArr needs at
		// least two entries.
		for (int i = 0; i < 2; i++)
		{
			Transform transform = Stength_trans[i].FindChild("button");
			TextMesh textMesh = (TextMesh)((Component)transform.FindChild("txt")).GetComponent(typeof(TextMesh));
			textMesh.text = textArr[i];
			The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)((Component)transform).GetComponent("The_2D_Tile_Sprite_MeshUV");
			if (flag)
			{
				((Component)(MeshRenderer)((Component)transform.FindChild("txt")).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color("Yellow");
				// Enabled look: yellow text and sprite (155, 455). Disabled look: gray text and
				// sprite (0, 111).
				the_2D_Tile_Sprite_MeshUV.SpriteX = 155;
				the_2D_Tile_Sprite_MeshUV.SpriteY = 455;
				the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			}
			else
			{
				((Component)(MeshRenderer)((Component)transform.FindChild("txt")).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color("Gray");
				the_2D_Tile_Sprite_MeshUV.SpriteX = 0;
				the_2D_Tile_Sprite_MeshUV.SpriteY = 111;
				the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			}
		}
	}

	/// <summary>
	/// Fills the right-hand detail panel from one item payload. A payload with Identity draws the
	/// full item and records Id and Index; a payload without it clears the panel through
	/// HxStrengthenAccept_PropInit_null.
	/// </summary>
	public virtual void HxStrengthenAccept_PropInit(haxe.lang.DynamicObject _v)
	{
		TextMesh textMesh = null;
		MeshRenderer meshRenderer = null;
		ColorTextMain colorTextMain = null;
		string text = null;
		// A truthy "Type" moves the selection marker to world (0, -30) before anything else is
		// drawn.
		if (RuntimeServices.ToBool(Reflect.field((object)_v, "Type")))
		{
			set_strength_select((float)0, -30f);
		}
		GameObject gameObject = null;
		object obj = Reflect.field((object)_v, "Head");
		// Tab layout. Role: tab 0 lit, page-show notification posted, center UI at world y = 0,
		// cut list at local y = -1000. Bag: tab 1 lit, center UI at y = -15, cut list at y = 0.
		// Any other Head leaves both untouched.
		if (RuntimeServices.EqualityOperator(obj, (object)"Role"))
		{
			HxStrengthenAccept_PropInit_Head_Button(0, true);
			HxStrengthenAccept_PropInit_Head_Button(1, false);
			NotificationCenter.DefaultCenter().PostNotification((object)this, "game_people_common_page_show", (object)null);
			int num = 0;
			Vector3 position = Center_UI_Obj.transform.position;
			float num2 = (position.y = num);
			Vector3 localPosition = (Center_UI_Obj.transform.position = position);
			int num3 = -1000;
			Vector3 localPosition2 = Strengthen_cut_T.localPosition;
			float num4 = (localPosition2.y = num3);
			Vector3 vector = (Strengthen_cut_T.localPosition = localPosition2);
		}
		else if (RuntimeServices.EqualityOperator(obj, (object)"Bag"))
		{
			HxStrengthenAccept_PropInit_Head_Button(0, false);
			HxStrengthenAccept_PropInit_Head_Button(1, true);
			int num5 = -15;
			Vector3 position2 = Center_UI_Obj.transform.position;
			float num6 = (position2.y = num5);
			Vector3 vector2 = (Center_UI_Obj.transform.position = position2);
			int num7 = 0;
			Vector3 localPosition3 = Strengthen_cut_T.localPosition;
			float num8 = (localPosition3.y = num7);
			Vector3 vector3 = (Strengthen_cut_T.localPosition = localPosition3);
		}
		// Having a Name field is enough to latch EquipSelected; its value is not checked.
		if (Reflect.hasField((object)_v, "Name"))
		{
			EquipSelected = true;
		}
		if (EquipSelected)
		{
			float y = 3.392568f;
			Vector3 localPosition4 = Strengthen_frame_right_gold_frame.transform.localPosition;
			float num9 = (localPosition4.y = y);
			Vector3 vector4 = (Strengthen_frame_right_gold_frame.transform.localPosition = localPosition4);
		}
		// A Fight value that ToBool treats as false, such as null or 0, shows as blank.
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_fight_num").GetComponent("TextMesh");
		if (RuntimeServices.ToBool(Reflect.field((object)_v, "Fight")))
		{
			textMesh.text = RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "Fight"));
		}
		else
		{
			textMesh.text = string.Empty;
		}
		gameObject = Strengthen_frame_right_gold_select;
		// Only an explicit Goldselect field changes glod_flag. False also moves the select sprite
		// to world y = -30 and hides it; true just sets the flag so the check below can show it.
		if (Reflect.hasField((object)_v, "Goldselect"))
		{
			if (RuntimeServices.ToBool(Reflect.field((object)_v, "Goldselect")))
			{
				glod_flag = true;
			}
			else
			{
				glod_flag = false;
				int num10 = -30;
				Vector3 position3 = gameObject.transform.position;
				float num11 = (position3.y = num10);
				Vector3 vector5 = (gameObject.transform.position = position3);
				gameObject.renderer.enabled = false;
			}
		}
		// The select sprite is shown at local y = 3.328125 only while both the gold flag and the
		// equipment latch are set.
		if (glod_flag && EquipSelected)
		{
			float y2 = 3.328125f;
			Vector3 localPosition5 = gameObject.transform.localPosition;
			float num12 = (localPosition5.y = y2);
			Vector3 vector6 = (gameObject.transform.localPosition = localPosition5);
			gameObject.renderer.enabled = true;
		}
		// Item branch: every field read below (HeadPoint, Combine, StrengthenLevel, MaxLevel,
		// Name, Color and so on) is expected in the payload.
		if (!RuntimeServices.EqualityOperator(Reflect.field((object)_v, "Identity"), null))
		{
			object obj2 = Reflect.field((object)_v, "HeadPoint");
			object _v2 = obj2;
			if (_v2 is haxe.lang.DynamicObject)
			{
				_v2 = obj2;
			}
			else
			{
				_v2 = RuntimeServices.Coerce(obj2, typeof(haxe.lang.DynamicObject));
			}
			haxe.lang.DynamicObject fields = (haxe.lang.DynamicObject)_v2;
			gameObject = GameObject.Find("Strengthen_frame_right_head_point_frame");
			The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)gameObject.GetComponent("The_2D_Tile_Sprite_MeshUV");
			// The icon frame's sprite cell comes directly from HeadPoint.X and HeadPoint.Y.
			the_2D_Tile_Sprite_MeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field((object)fields, "X"));
			the_2D_Tile_Sprite_MeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field((object)fields, "Y"));
			the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			object obj3 = Reflect.field((object)_v, "Combine");
			// Arrow placement: Combine 0 puts it at world y = -20; 1 or 2 puts it at local y =
			// 0.6819438; any other value leaves it where it was.
			if (RuntimeServices.EqualityOperator(obj3, 0))
			{
				int num13 = -20;
				Vector3 position4 = gameObject.transform.FindChild("Arrow").position;
				float num14 = (position4.y = num13);
				Vector3 vector7 = (gameObject.transform.FindChild("Arrow").position = position4);
			}
			else if (RuntimeServices.EqualityOperator(obj3, 1) || RuntimeServices.EqualityOperator(obj3, 2))
			{
				float y3 = 0.6819438f;
				Vector3 localPosition6 = gameObject.transform.FindChild("Arrow").localPosition;
				float num15 = (localPosition6.y = y3);
				Vector3 vector8 = (gameObject.transform.FindChild("Arrow").localPosition = localPosition6);
			}
			Transform transform = gameObject.transform.FindChild("Level_Text");
			textMesh = (TextMesh)((Component)transform).GetComponent("TextMesh");
			// A nonzero level shows "+level" at local y = 0.1322229; level 0 or missing gives an
			// empty text moved to y = -30.
			if (RuntimeServices.ToBool(Reflect.field((object)_v, "StrengthenLevel")))
			{
				float y4 = 0.1322229f;
				Vector3 localPosition7 = transform.localPosition;
				float num16 = (localPosition7.y = y4);
				Vector3 vector9 = (transform.localPosition = localPosition7);
				textMesh.text = RuntimeServices.op_Addition("+", Reflect.field((object)_v, "StrengthenLevel"));
			}
			else
			{
				textMesh.text = string.Empty;
				float y5 = -30f;
				Vector3 localPosition8 = transform.localPosition;
				float num17 = (localPosition8.y = y5);
				Vector3 vector10 = (transform.localPosition = localPosition8);
			}
			// Both values are unboxed as doubles and truncated to int. Red only when the level is
			// above the maximum: level 12 with max 10 is red, and 10 with 10 stays yellow.
			if (Std.@int(RuntimeServices.UnboxDouble(Reflect.field((object)_v, "StrengthenLevel"))) > Std.@int(RuntimeServices.UnboxDouble(Reflect.field((object)_v, "MaxLevel"))))
			{
				((Component)(MeshRenderer)((Component)transform).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color("Red");
			}
			else
			{
				((Component)(MeshRenderer)((Component)transform).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color("Yellow");
			}
			textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_etype_txt").GetComponent("TextMesh");
			textMesh.text = RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "EType"));
			textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_equiplevel_num").GetComponent("TextMesh");
			textMesh.text = RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "EquipLevel"));
			gameObject = GameObject.Find("Strengthen_frame_right_name");
			textMesh = (TextMesh)gameObject.GetComponent("TextMesh");
			meshRenderer = (MeshRenderer)gameObject.GetComponent("MeshRenderer");
			// Builds Name + "(+" + StrengthenLevel + ")", for example "Sword(+3)" for Name "Sword"
			// and level 3.
			textMesh.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "Name")), "(+"), Reflect.field((object)_v, "StrengthenLevel")), ")");
			object colorName = Reflect.field((object)_v, "Color");
			if (!(colorName is string))
			{
				colorName = RuntimeServices.Coerce(colorName, typeof(string));
			}
			// The payload's Color string picks the material for both the name and the quality text
			// below.
			meshRenderer.renderer.material = my_Common.get_text_color((string)colorName);
			gameObject = GameObject.Find("Strengthen_frame_right_quality_txt");
			textMesh = (TextMesh)gameObject.GetComponent("TextMesh");
			textMesh.text = RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "Quality"));
			meshRenderer = (MeshRenderer)gameObject.GetComponent("MeshRenderer");
			colorName = Reflect.field((object)_v, "Color");
			if (!(colorName is string))
			{
				colorName = RuntimeServices.Coerce(colorName, typeof(string));
			}
			meshRenderer.renderer.material = my_Common.get_text_color((string)colorName);
			textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_maxlevel_num").GetComponent("TextMesh");
			textMesh.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("\u6700\u591A\u53EF\u5F3A\u5316\u5230", Reflect.field((object)_v, "MaxLevel")), "\u7EA7");
			colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_strengthenlevel_ColorFont").GetComponent("ColorTextMain");
			// The size and color markup prefix is passed to ColorTextMain.change_text; when
			// maxflag is exactly true, a red suffix is added. The deify level below works the same
			// way with maxmyth.
			text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.042><c:ffffff>", Reflect.field((object)_v, "StrengthenLevel")), "\u7EA7");
			if (RuntimeServices.EqualityOperator(Reflect.field((object)_v, "maxflag"), true))
			{
				text = RuntimeServices.op_Addition(text, "<c:ff0000>(\u5DF2\u7ECF\u6700\u5927\u5F3A\u5316\u7B49\u7EA7)");
			}
			colorTextMain.change_text(text);
			colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_deifylevel_ColorFont").GetComponent("ColorTextMain");
			text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.042><c:ffffff>", Reflect.field((object)_v, "deifyLevel")), "\u7EA7");
			if (RuntimeServices.EqualityOperator(Reflect.field((object)_v, "maxmyth"), true))
			{
				text = RuntimeServices.op_Addition(text, "<c:ff0000>(\u5DF2\u7ECF\u6700\u5927\u9B54\u5316\u7B49\u7EA7)");
			}
			colorTextMain.change_text(text);
			colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_property_ColorFont").GetComponent("ColorTextMain");
			text = RuntimeServices.op_Addition("<s:0.048><c:ffffff>", Reflect.field((object)_v, "Property"));
			colorTextMain.change_text(text);
			colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_strengthenproperty_ColorFont").GetComponent("ColorTextMain");
			text = RuntimeServices.op_Addition("<s:0.048><c:ffffff>", Reflect.field((object)_v, "StrengthenProperty"));
			colorTextMain.change_text(text);
			textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_sellprice_num").GetComponent("TextMesh");
			textMesh.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "SellPrice")), "\u8D1D\u91CC");
			textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_successrate_txt").GetComponent("TextMesh");
			textMesh.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Reflect.field((object)_v, "Successrate")), "%");
			// Id is copied from Identity.Id; Index is unboxed from Identity.Index as an int.
			Reflect.setField((object)HxStrengthen_p, "Id", Reflect.field(Reflect.field((object)_v, "Identity"), "Id"));
			int num18 = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field((object)_v, "Identity"), "Index"));
			// Button state. Both maxflag and maxmyth: Index -3 and the deify labels shown
			// disabled, with isDeify not written. maxflag only: deify labels enabled and isDeify
			// true. Neither: strengthen labels enabled and isDeify false.
			if (RuntimeServices.EqualityOperator(Reflect.field((object)_v, "maxflag"), true))
			{
				if (RuntimeServices.EqualityOperator(Reflect.field((object)_v, "maxmyth"), true))
				{
					Reflect.setField((object)HxStrengthen_p, "Index", -3);
					set_btn_Status(false, deify_arr);
				}
				else
				{
					Reflect.setField((object)HxStrengthen_p, "Index", num18);
					Reflect.setField((object)HxStrengthen_p, "isDeify", true);
					set_btn_Status(true, deify_arr);
				}
				text = "<s:0.048><c:ffffff>\u82B1\u8D39<c:ffffff>10<c:f3cd6b>\u94BB\u77F3<c:ffffff>100%<c:f3cd6b>\u9B54\u5316\u6210\u529F";
			}
			else
			{
				Reflect.setField((object)HxStrengthen_p, "Index", num18);
				Reflect.setField((object)HxStrengthen_p, "isDeify", false);
				set_btn_Status(true, strength_arr);
				text = "<s:0.048><c:ffffff>\u82B1\u8D39<c:ffffff>1<c:f3cd6b>\u94BB\u77F3<c:ffffff>100%<c:f3cd6b>\u5F3A\u5316\u6210\u529F";
			}
			colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_gold_ColorFont").GetComponent("ColorTextMain");
			colorTextMain.change_text(text);
			// The center UI selection follows the item index only on the Role tab.
			if (RuntimeServices.EqualityOperator(Reflect.field((object)_v, "Head"), "Role"))
			{
				Center_UI_p.center_set_select(num18);
			}
			return;
		}
		// No Identity: HeadPoint is stored in null_ev first, because
		// HxStrengthenAccept_PropInit_null reads it, and then the center selection is cleared with
		// -1.
		object obj4 = Reflect.field((object)_v, "HeadPoint");
		object _v3 = obj4;
		if (_v3 is haxe.lang.DynamicObject)
		{
			_v3 = obj4;
		}
		else
		{
			_v3 = RuntimeServices.Coerce(obj4, typeof(haxe.lang.DynamicObject));
		}
		null_ev = (haxe.lang.DynamicObject)_v3;
		HxStrengthenAccept_PropInit_null();
		Center_UI_p.center_set_select(-1);
	}

	/// <summary>
	/// Returns the detail panel to its empty state. The icon frame still uses null_ev's X and Y,
	/// and the level text and arrow go to the same parked positions used in PropInit (-30 and -20).
	/// </summary>
	public virtual void HxStrengthenAccept_PropInit_null()
	{
		ColorTextMain colorTextMain = null;
		GameObject gameObject = GameObject.Find("Strengthen_frame_right_head_point_frame");
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)gameObject.GetComponent("The_2D_Tile_Sprite_MeshUV");
		the_2D_Tile_Sprite_MeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field((object)null_ev, "X"));
		the_2D_Tile_Sprite_MeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field((object)null_ev, "Y"));
		the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
		Transform transform = gameObject.transform.FindChild("Level_Text");
		TextMesh textMesh = (TextMesh)((Component)transform).GetComponent("TextMesh");
		textMesh.text = string.Empty;
		float y = -30f;
		Vector3 localPosition = transform.localPosition;
		float num = (localPosition.y = y);
		Vector3 vector = (transform.localPosition = localPosition);
		int num2 = -20;
		Vector3 position = gameObject.transform.FindChild("Arrow").position;
		float num3 = (position.y = num2);
		Vector3 vector2 = (gameObject.transform.FindChild("Arrow").position = position);
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_etype_txt").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_equiplevel_num").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_name").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_quality_txt").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_maxlevel_num").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_strengthenlevel_ColorFont").GetComponent("ColorTextMain");
		colorTextMain.change_text(string.Empty);
		colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_strengthenproperty_ColorFont").GetComponent("ColorTextMain");
		colorTextMain.change_text(string.Empty);
		colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_property_ColorFont").GetComponent("ColorTextMain");
		colorTextMain.change_text(string.Empty);
		colorTextMain = (ColorTextMain)GameObject.Find("Strengthen_frame_right_gold_ColorFont").GetComponent("ColorTextMain");
		colorTextMain.change_text(string.Empty);
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_sellprice_num").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		textMesh = (TextMesh)GameObject.Find("Strengthen_frame_right_successrate_txt").GetComponent("TextMesh");
		textMesh.text = string.Empty;
		// Clears the selection: Id empty, Index -1, and both buttons disabled with the strengthen
		// labels.
		Reflect.setField((object)HxStrengthen_p, "Id", string.Empty);
		Reflect.setField((object)HxStrengthen_p, "Index", -1);
		set_btn_Status(false, strength_arr);
	}

	public virtual void set_strength_select(float x, float y)
	{
		// Writes world x and then world y in two separate steps; each step reads the current
		// position again, so the other axis and z are kept.
		float x2 = x;
		Vector3 position = Strengthen_cut_select_p.position;
		float num = (position.x = x2);
		Vector3 vector = (Strengthen_cut_select_p.position = position);
		float y2 = y;
		Vector3 position2 = Strengthen_cut_select_p.position;
		float num2 = (position2.y = y2);
		Vector3 vector2 = (Strengthen_cut_select_p.position = position2);
	}

	public virtual void Main()
	{
	}
}
