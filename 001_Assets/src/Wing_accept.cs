/*
 * A wing window behaviour that reacts to NotificationCenter messages and fills three panels:
 * W_wing, W_upgrade and W_cc. An Init message stores the wing record array in AllInfo. The left
 * display is filled from the first record whose State is 2, or from record 0 if none is. A
 * scrolling list of item prefabs is then rebuilt and tracked in HuaBanObjArr. SelectId is changed
 * by setSelectIndex and refreshWingInfo, and on_HxWingUpgrade_Init reads it to look up a record in
 * AllInfo by Id. So the wing Init must arrive before upgrade init or refreshWingInfo can find any
 * record. Panels are switched by moving the chosen one to the origin and the others to
 * (-20,-10,1).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class Wing_accept : MonoBehaviour
{
	/// <summary>
	/// Holds the Slip component whose scroll extent Set_Drag_nums resets whenever a list is built.
	/// </summary>
	public Transform Wing_List_Drag_Back_T;

	public Transform WingHuaBanItme;

	public Transform WingItem;

	public Transform W_wing;

	public Transform W_upgrade;

	public Transform W_cc;

	/// <summary>
	/// Vertical gap between list items and the per-item unit of the scroll extent; set to 1.15 in
	/// the constructor, so four items give an extent of 4.6.
	/// </summary>
	public float item_padding;

	/// <summary>
	/// Every instantiated list item transform, kept so destroyWingHuaBanList can remove them and
	/// refreshWingInfo can toggle their selection highlight.
	/// </summary>
	private ArrayList HuaBanObjArr;

	/// <summary>
	/// Indexed by a record's Gender field, which the code treats as 0 or 1.
	/// </summary>
	public Transform[] people_Trans;

	/// <summary>
	/// Set from the displayed record's Id in initWingDisplay; unlike SelectId it is not changed by
	/// setSelectIndex.
	/// </summary>
	public string CurrentId;

	/// <summary>
	/// Id used by on_HxWingUpgrade_Init to choose the record; updated by initWingDisplay,
	/// setSelectIndex and refreshWingInfo.
	/// </summary>
	private string SelectId;

	/// <summary>
	/// The record array taken from the Init message's EventParam; it stays null until that message
	/// has been handled.
	/// </summary>
	private object AllInfo;

	private int Gender;

	public Wing_accept()
	{
		item_padding = 1.15f;
		// Awake assigns a fresh list again, so items added before Awake are not tracked
		// afterwards.
		HuaBanObjArr = new ArrayList();
	}

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		HuaBanObjArr = new ArrayList();
		// Each observer name matches the method NotificationCenter calls on this component when a
		// message with that name is posted.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWingShowClose");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWing_wing_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWing_switch_show");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWingUpgrade_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWing_upgrade_plusminus");
		NotificationCenter.DefaultCenter().AddObserver(this, "setSelectIndex");
	}

	/// <summary>
	/// Show raises ClickLayer to 1 and plays the show animation. Hide resets ClickLayer to 0 and
	/// destroys this window's game object at once. Any other EventThingsName does nothing.
	/// </summary>
	public virtual void on_HxWingShowClose(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(((object)e.data), "EventThingsName"), "Show"))
		{
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Show");
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(((object)e.data), "EventThingsName"), "Hide"))
		{
			animation.Play("Windows_Hide");
			ClickLayer.NowClickLayer = 0;
			UnityEngine.Object.DestroyImmediate(((UnityEngine.Component)this.transform).gameObject);
		}
	}

	/// <summary>
	/// Runs as a coroutine and waits 0.1 s before reading data; non-Init messages are ignored. For
	/// States [0,2,1], record 1 is shown with full details. For States [0,0,0], record 0 is shown
	/// with boo false, so its name, 3D model and condition are not updated.
	/// </summary>
	public virtual IEnumerator on_HxWing_wing_Init(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(((object)e.data), "EventThingsName"), "Init"))
		{
			yield return new WaitForSeconds(0.1f);
			AllInfo = Reflect.field(((object)e.data), "EventParam");
			int item_index = getActivationedIndex(AllInfo);
			DynamicObject curItemInfo = null;
			if (item_index >= 0)
			{
				curItemInfo = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex(((global::Array)RuntimeServices.Coerce(AllInfo, typeof(global::Array))), item_index), typeof(DynamicObject)));
				initWingDisplay(curItemInfo, true);
			}
			else
			{
				curItemInfo = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex(((global::Array)RuntimeServices.Coerce(AllInfo, typeof(global::Array))), 0), typeof(DynamicObject)));
				initWingDisplay(curItemInfo, false);
			}
			creatWingHuaBanList(AllInfo);
		}
	}

	/// <summary>
	/// Copies the record's Id into both CurrentId and SelectId and enables the character for Gender
	/// 0 or 1. When boo is true it also writes the name, posts initWing3D with module, texture and
	/// Gender, and sets the condition text. The final alignment indexes people_Trans with the
	/// Gender unchecked, so the array must cover that value.
	/// </summary>
	public virtual void initWingDisplay(DynamicObject param, bool boo)
	{
		CurrentId = ((string)RuntimeServices.Coerce(Reflect.field(param, "Id"), typeof(string)));
		SelectId = ((string)RuntimeServices.Coerce(Reflect.field(param, "Id"), typeof(string)));
		int num = RuntimeServices.UnboxInt32(Reflect.field(param, "Gender"));
		Transform transform = ((Component)base.transform).transform.Find("zhujuepoint");
		if (num == 0 || num == 1)
		{
			((Component)people_Trans[num]).gameObject.active = true;
		}
		if (boo)
		{
			((TextMesh)((Component)((Component)base.transform).transform.Find("Wing_wing/Wing_left/Wing_Left_Wing_Name")).GetComponent(typeof(TextMesh))).text = ((string)RuntimeServices.Coerce(Reflect.field(param, "Name"), typeof(string)));
			// The initWing3D payload carries only the three fields the model display needs, not
			// the whole record.
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(((object)dynamicObject), "module", Reflect.field(param, "module"));
			Reflect.setField(((object)dynamicObject), "texture", Reflect.field(param, "texture"));
			Reflect.setField(((object)dynamicObject), "Gender", num);
			NotificationCenter.DefaultCenter().PostNotification(this, "initWing3D", dynamicObject);
			ColorTextMain colorTextMain = ((ColorTextMain)((Component)((Component)base.transform).transform.Find("Wing_wing/Wing_left/Wing_Left_Wing_Condition")).GetComponent("ColorTextMain"));
			colorTextMain.change_text(((string)RuntimeServices.Coerce(Reflect.field(param, "CurrentAttr"), typeof(string))));
			colorTextMain.Text = ((string)RuntimeServices.Coerce(Reflect.field(param, "CurrentAttr"), typeof(string)));
		}
		// Despite its name, x holds the y of the zhujuepoint marker, so the character's height
		// lines up with that marker while its x and z are left unchanged.
		float x = transform.localPosition.y;
		Vector3 localPosition = people_Trans[num].localPosition;
		localPosition.y = x;
		people_Trans[num].localPosition = localPosition;
	}

	/// <summary>
	/// Adjusts the experience number shown in the upgrade panel by steps of 100, reading the
	/// current value back from the text itself. Here e.data is the command string itself, not an
	/// object with EventThingsName. For example, 250 minus becomes 150, and 60 minus is clamped to
	/// 0 rather than going negative. Plus has no upper bound.
	/// </summary>
	public virtual void on_HxWing_upgrade_plusminus(Notification e)
	{
		Transform transform = W_upgrade.Find("Wing_Upgrade_right");
		TextMesh textMesh = (TextMesh)((Component)transform.Find("Wing_Upgrade_Experience_value")).GetComponent(typeof(TextMesh));
		int num = UnityBuiltins.parseInt(textMesh.text);
		object obj = e.data;
		if (RuntimeServices.EqualityOperator(obj, "W_upgrade_plus"))
		{
			textMesh.text = (num + 100).ToString();
		}
		else if (RuntimeServices.EqualityOperator(obj, "W_upgrade_minus"))
		{
			if (num >= 100)
			{
				textMesh.text = (num - 100).ToString();
			}
			else
			{
				textMesh.text = "0";
			}
		}
	}

	/// <summary>
	/// Clears any previous items first so that repeated Init messages do not stack duplicates. It
	/// then sets the scroll extent to item_padding times the record count and builds one item per
	/// record in array order.
	/// </summary>
	public virtual void creatWingHuaBanList(object _param)
	{
		destroyWingHuaBanList();
		object obj = _param;
		object obj2;
		if (obj != null)
		{
			// Converts a non-array value to the array type through the runtime coercion before its
			// length is read.
			obj2 = ((!(obj is global::Array)) ? RuntimeServices.Coerce(obj, typeof(global::Array)) : obj);
		}
		else
		{
			obj2 = (global::Array)null;
		}
		float num = HxArray.getLength((global::Array)obj2);
		DynamicObject dynamicObject = null;
		Transform transform = null;
		WingHuaBanItem_click wingHuaBanItem_click = null;
		Vector3 nums = new Vector3(0f, item_padding * num, 0f);
		Set_Drag_nums(nums);
		for (int i = 0; i < num; i++)
		{
			transform = ((Transform)UnityEngine.Object.Instantiate(WingHuaBanItme));
			transform.parent = ((Component)W_wing.Find("WingHuabanList").Find("WingHuaBan_Content")).transform;
			// Item i sits at y = item_padding*(i-1) minus a small offset. With padding 1.15, item
			// 0 is near -1.16, item 1 near -0.01 and item 2 near 1.14, all at z -10 under the list
			// content.
			transform.localPosition = new Vector3(-0.1592288f, item_padding * ((float)i - 1f) - 0.01173985f, -10f);
			object obj3 = _param;
			object obj4;
			if (obj3 != null)
			{
				obj4 = ((!(obj3 is global::Array)) ? RuntimeServices.Coerce(obj3, typeof(global::Array)) : obj3);
			}
			else
			{
				obj4 = (global::Array)null;
			}
			dynamicObject = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((global::Array)obj4, i), typeof(DynamicObject)));
			int num2 = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "State"));
			wingHuaBanItem_click = ((WingHuaBanItem_click)((Component)transform).GetComponent("WingHuaBanItem_click"));
			// The click handler gets the record Id so refreshWingInfo can match it against
			// SelectId later.
			wingHuaBanItem_click.Wing_Id = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Id"), typeof(string)));
			The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)((Component)transform.Find("Show_Bmp")).GetComponent("The_2D_Tile_Sprite_MeshUV");
			// Point.X and Point.Y choose the tile shown by the sprite; set_mesh_uv must run after
			// both are assigned to apply them.
			the_2D_Tile_Sprite_MeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(dynamicObject, "Point"), "X"));
			the_2D_Tile_Sprite_MeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(dynamicObject, "Point"), "Y"));
			the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			Transform transform2 = transform.Find("un0penedPoint");
			Transform transform3 = transform.Find("openedPoint");
			// State chooses which buttons sit in view. State 0 moves the unopened button to the
			// unopened marker's x and pushes the cc and upgrade buttons to x 10. States 1 and 2
			// push the unopened button to x 10 and place cc and upgrade at the opened marker's x.
			// Any other State leaves the prefab layout as it is.
			switch (num2)
			{
			case 0:
			{
				float x4;
				float x = (x4 = transform2.localPosition.x);
				Vector3 localPosition = transform.Find("Wing_Button_unopened").localPosition;
				float num3 = (localPosition.x = x4);
				Vector3 vector = (transform.Find("Wing_Button_unopened").localPosition = localPosition);
				int num4 = 10;
				Vector3 localPosition2 = transform.Find("Wing_Button_cc").localPosition;
				float num5 = (localPosition2.x = num4);
				Vector3 vector2 = (transform.Find("Wing_Button_cc").localPosition = localPosition2);
				int num6 = 10;
				Vector3 localPosition3 = transform.Find("Wing_Button_upgrade").localPosition;
				float num7 = (localPosition3.x = num6);
				Vector3 vector3 = (transform.Find("Wing_Button_upgrade").localPosition = localPosition3);
				break;
			}
			case 1:
			{
				int num8 = 10;
				Vector3 localPosition4 = transform.Find("Wing_Button_unopened").localPosition;
				float num9 = (localPosition4.x = num8);
				Vector3 vector4 = (transform.Find("Wing_Button_unopened").localPosition = localPosition4);
				float x3 = transform3.localPosition.x;
				Vector3 localPosition5 = transform.Find("Wing_Button_cc").localPosition;
				float num10 = (localPosition5.x = x3);
				Vector3 vector5 = (transform.Find("Wing_Button_cc").localPosition = localPosition5);
				float x2 = transform3.localPosition.x;
				Vector3 localPosition6 = transform.Find("Wing_Button_upgrade").localPosition;
				float num11 = (localPosition6.x = x2);
				Vector3 vector6 = (transform.Find("Wing_Button_upgrade").localPosition = localPosition6);
				break;
			}
			case 2:
			{
				int num12 = 10;
				Vector3 localPosition7 = transform.Find("Wing_Button_unopened").localPosition;
				float num13 = (localPosition7.x = num12);
				Vector3 vector7 = (transform.Find("Wing_Button_unopened").localPosition = localPosition7);
				float x6 = transform3.localPosition.x;
				Vector3 localPosition8 = transform.Find("Wing_Button_cc").localPosition;
				float num14 = (localPosition8.x = x6);
				Vector3 vector8 = (transform.Find("Wing_Button_cc").localPosition = localPosition8);
				float x5 = transform3.localPosition.x;
				Vector3 localPosition9 = transform.Find("Wing_Button_upgrade").localPosition;
				float num15 = (localPosition9.x = x5);
				Vector3 vector9 = (transform.Find("Wing_Button_upgrade").localPosition = localPosition9);
				((Component)transform.Find("Wing_mianban_actived")).renderer.enabled = true;
				break;
			}
			}
			((TextMesh)((Component)transform.Find("Wing_name_text")).GetComponent(typeof(TextMesh))).text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Name"), typeof(string)));
			((TextMesh)((Component)transform.Find("Wing_Lv_text")).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Lv.", Reflect.field(dynamicObject, "Level"));
			ColorTextMain colorTextMain = ((ColorTextMain)((Component)transform.Find("Wing_Text_Condition")).GetComponent("ColorTextMain"));
			colorTextMain.change_text(((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Conditions"), typeof(string))));
			colorTextMain.Text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Conditions"), typeof(string)));
			// Registering the item here is what lets destroyWingHuaBanList remove it on the next
			// rebuild.
			HuaBanObjArr.Add(transform);
		}
	}

	/// <summary>
	/// Sets a fixed scroll extent of 13 and instantiates ten WingItem copies under the cc list
	/// content. Their positions are not set here, and the incoming notification is not read.
	/// </summary>
	public virtual void on_HxWing_cc_Init(Notification e)
	{
		Transform transform = null;
		float value = 1.3f;
		Vector3 nums = new Vector3(0f, 13f, 0f);
		Set_Drag_nums(nums);
		for (int i = 0; i < 10; i++)
		{
			transform = ((Transform)UnityEngine.Object.Instantiate(WingItem));
			transform.parent = ((Component)W_cc.Find("Wing_mianban").Find("WingItemList").Find("WingItemList_content")).transform;
		}
	}

	/// <summary>
	/// The requested panel goes to the origin and the other two to (-20,-10,1). Inherit also drops
	/// every character to y -25. The other modes do not move the characters back; initWingDisplay
	/// and on_HxWingUpgrade_Init realign them.
	/// </summary>
	public virtual void on_HxWing_switch_show(Notification e)
	{
		object obj = Reflect.field(((object)e.data), "EventThingsName");
		if (RuntimeServices.EqualityOperator(obj, "Inherit"))
		{
			W_wing.localPosition = new Vector3(-20f, -10f, 1f);
			W_upgrade.localPosition = new Vector3(-20f, -10f, 1f);
			W_cc.localPosition = new Vector3(0f, 0f, 1f);
			for (int i = 0; i < people_Trans.Length; i++)
			{
				Vector3 localPosition = people_Trans[i].localPosition;
				localPosition.y = -25f;
				people_Trans[i].localPosition = localPosition;
			}
		}
		else if (RuntimeServices.EqualityOperator(obj, "Upgrade"))
		{
			W_wing.localPosition = new Vector3(-20f, -10f, 1f);
			W_cc.localPosition = new Vector3(-20f, -10f, 1f);
			W_upgrade.localPosition = new Vector3(0f, 0f, 1f);
		}
		else if (RuntimeServices.EqualityOperator(obj, "Wing"))
		{
			W_upgrade.localPosition = new Vector3(-20f, -10f, 1f);
			W_cc.localPosition = new Vector3(-20f, -10f, 1f);
			W_wing.localPosition = new Vector3(0f, 0f, 1f);
		}
	}

	/// <summary>
	/// Payload is the Id itself; it is coerced to string with no check that it exists in AllInfo.
	/// </summary>
	public virtual void setSelectIndex(Notification e)
	{
		SelectId = ((string)RuntimeServices.Coerce(e.data, typeof(string)));
	}

	/// <summary>
	/// Fills the upgrade panel from the record whose Id equals SelectId. getcurrentIndex falls back
	/// to record 0 when no Id matches. SelectId is also handed to the upgrade button before the
	/// record is read.
	/// </summary>
	public virtual void on_HxWingUpgrade_Init(Notification e)
	{
		if (!RuntimeServices.EqualityOperator(Reflect.field(((object)e.data), "EventThingsName"), "Init"))
		{
			return;
		}
		Transform transform = W_upgrade.Find("Wing_mianban");
		int num = getcurrentIndex(SelectId);
		Wing_Upgrade_Btn wing_Upgrade_Btn = ((Wing_Upgrade_Btn)((Component)W_upgrade.Find("Wing_Button_Upgrade_Bg")).GetComponent("Wing_Upgrade_Btn"));
		wing_Upgrade_Btn.getCurrentId(SelectId);
		DynamicObject dynamicObject = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex(((global::Array)RuntimeServices.Coerce(AllInfo, typeof(global::Array))), num), typeof(DynamicObject)));
		int num2 = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "Gender"));
		Transform transform2 = ((Component)base.transform).transform.Find("zhujuepoint");
		// Unlike initWingDisplay, the alignment here runs only when Gender is 0 or 1.
		if (num2 == 0 || num2 == 1)
		{
			float x = transform2.localPosition.y;
			Vector3 localPosition = people_Trans[num2].localPosition;
			localPosition.y = x;
			people_Trans[num2].localPosition = localPosition;
		}
		// State 0 hides both overlays. State 1 ends with the received overlay shown and leaves the
		// actived one untouched. State 2 shows actived and hides received.
		switch (RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "State")))
		{
		case 0:
			((Component)transform.Find("Wing_mianban_receivied")).renderer.enabled = false;
			((Component)transform.Find("Wing_mianban_actived")).renderer.enabled = false;
			break;
		case 1:
			((Component)transform.Find("Wing_mianban_receivied")).renderer.enabled = false;
			((Component)transform.Find("Wing_mianban_receivied")).renderer.enabled = true;
			break;
		case 2:
			((Component)transform.Find("Wing_mianban_actived")).renderer.enabled = true;
			((Component)transform.Find("Wing_mianban_receivied")).renderer.enabled = false;
			break;
		}
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)((Component)transform.Find("Show_Bmp")).GetComponent("The_2D_Tile_Sprite_MeshUV");
		the_2D_Tile_Sprite_MeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(dynamicObject, "Point"), "X"));
		the_2D_Tile_Sprite_MeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(dynamicObject, "Point"), "Y"));
		the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
		((TextMesh)((Component)transform.Find("Wing_name_text")).GetComponent(typeof(TextMesh))).text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Name"), typeof(string)));
		((TextMesh)((Component)transform.Find("Wing_Lv_text")).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Lv.", Reflect.field(dynamicObject, "Level"));
		ColorTextMain colorTextMain = ((ColorTextMain)((Component)transform.Find("Wing_Text_Condition")).GetComponent("ColorTextMain"));
		colorTextMain.change_text(((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Conditions"), typeof(string))));
		colorTextMain.Text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Conditions"), typeof(string)));
		Transform transform3 = W_upgrade.Find("Wing_Upgrade_left");
		((TextMesh)((Component)transform3.Find("Wing_mianban_name_text")).GetComponent(typeof(TextMesh))).text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "Name"), typeof(string)));
		ColorTextMain colorTextMain2 = ((ColorTextMain)((Component)transform3.Find("Wing_mianban_Property_value")).GetComponent("ColorTextMain"));
		colorTextMain2.change_text(((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "CurrentAttr"), typeof(string))));
		colorTextMain2.Text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "CurrentAttr"), typeof(string)));
		Transform transform4 = W_upgrade.Find("Wing_Upgrade_right");
		((TextMesh)((Component)transform4.Find("Wing_Upgrade_Currentlevel_text")).GetComponent("TextMesh")).text = RuntimeServices.op_Addition("当前等级：", Reflect.field(dynamicObject, "Level"));
		ColorTextMain colorTextMain3 = ((ColorTextMain)((Component)transform4.Find("Wing_Upgrade_CurrentProperty_value")).GetComponent("ColorTextMain"));
		colorTextMain3.change_text(((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "CurrentAttr"), typeof(string))));
		colorTextMain3.Text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "CurrentAttr"), typeof(string)));
		ColorTextMain colorTextMain4 = ((ColorTextMain)((Component)transform4.Find("Wing_Upgrade_NextProperty_value")).GetComponent("ColorTextMain"));
		colorTextMain4.change_text(((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "NextAttr"), typeof(string))));
		colorTextMain4.Text = ((string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "NextAttr"), typeof(string)));
		int num4 = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "Exp"));
		int num5 = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "NextExp"));
		TextMesh textMesh = (TextMesh)((Component)transform4.Find("Wing_Upgrade_rate_value")).GetComponent("TextMesh");
		// Shows progress as "Exp/NextExp", for example "450/1000", then sets the star bar from the
		// same two numbers.
		textMesh.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(num4, "/"), num5);
		setCurrentRate(num4, num5);
		((TextMesh)((Component)transform4.Find("Wing_Upgrade_Current_Point_text")).GetComponent("TextMesh")).text = RuntimeServices.op_Addition("当前经验：", ((object)Reflect.field(((object)e.data), "EventParam")).ToString());
	}

	/// <summary>
	/// Star count uses integer steps of NextExp/10. If NextExp is under 10 the step is 0 and no
	/// stars show. Star i is lit only while i is strictly below the quotient. For example, Exp 450
	/// and NextExp 1000 give a step of 100 and a quotient of 4, so stars 1 to 3 are lit; Exp 1000
	/// lights stars 1 to 9.
	/// </summary>
	public virtual void setCurrentRate(int Exp, int NextExp)
	{
		int num = (NextExp / 10 != 0) ? Exp / (NextExp / 10) : 0;
		Transform transform = W_upgrade.Find("Wing_Upgrade_right/Wing_Upgrade_stars");
		for (int i = 1; i <= 10; i++)
		{
			if (i < num)
			{
				((Component)transform.Find(RuntimeServices.op_Addition("Wing_Upgrade_star", i))).renderer.enabled = true;
			}
			else
			{
				((Component)transform.Find(RuntimeServices.op_Addition("Wing_Upgrade_star", i))).renderer.enabled = false;
			}
		}
	}

	/// <summary>
	/// Sets the list's end edge first and then resets the page position, so the scroll restarts
	/// within the new extent.
	/// </summary>
	public virtual void Set_Drag_nums(Vector3 _v)
	{
		Slip obj = (Slip)((Component)Wing_List_Drag_Back_T).GetComponent("Slip");
		obj.set_end_edge_pos_dis(_v);
		obj.reset_page_pos();
	}

	/// <summary>
	/// Highlights the Wingselected renderer on the item whose Wing_Id equals the given Id and
	/// clears it on all others. It then redraws the left display with full details, which also sets
	/// CurrentId.
	/// </summary>
	public virtual void refreshWingInfo(string _param)
	{
		SelectId = _param;
		WingHuaBanItem_click wingHuaBanItem_click = null;
		Transform transform = null;
		for (int i = 0; i < HuaBanObjArr.Count; i++)
		{
			transform = (Transform)HuaBanObjArr[i];
			wingHuaBanItem_click = (WingHuaBanItem_click)((Component)transform).GetComponent("WingHuaBanItem_click");
			if (wingHuaBanItem_click.Wing_Id == SelectId)
			{
				((Component)transform.Find("Wingselected")).renderer.enabled = true;
			}
			else
			{
				((Component)transform.Find("Wingselected")).renderer.enabled = false;
			}
		}
		DynamicObject info = getInfoById(_param);
		initWingDisplay(info, true);
	}

	/// <summary>
	/// Returns the index of the first record whose State equals 2, or -1 when none does, including
	/// for an empty array.
	/// </summary>
	public virtual int getActivationedIndex(object _param)
	{
		object obj = _param;
		object obj2;
		if (obj != null)
		{
			obj2 = ((!(obj is global::Array)) ? RuntimeServices.Coerce(obj, typeof(global::Array)) : obj);
		}
		else
		{
			obj2 = (global::Array)null;
		}
		float num = HxArray.getLength((global::Array)obj2);
		DynamicObject dynamicObject = null;
		for (int i = 0; i < num; i++)
		{
			object obj3 = _param;
			object obj4;
			if (obj3 != null)
			{
				obj4 = ((!(obj3 is global::Array)) ? RuntimeServices.Coerce(obj3, typeof(global::Array)) : obj3);
			}
			else
			{
				obj4 = (global::Array)null;
			}
			dynamicObject = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((global::Array)obj4, i), typeof(DynamicObject)));
			if (RuntimeServices.EqualityOperator(Reflect.field(dynamicObject, "State"), 2))
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Returns the index of the first record in AllInfo whose Id equals the argument, or 0 when
	/// none matches. A missing Id therefore silently selects the first record.
	/// </summary>
	public virtual int getcurrentIndex(object _param)
	{
		float num = HxArray.getLength(((global::Array)RuntimeServices.Coerce(AllInfo, typeof(global::Array))));
		DynamicObject dynamicObject = null;
		for (int i = 0; i < num; i++)
		{
			dynamicObject = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex(((global::Array)RuntimeServices.Coerce(AllInfo, typeof(global::Array))), i), typeof(DynamicObject)));
			if (RuntimeServices.EqualityOperator(Reflect.field(dynamicObject, "Id"), _param))
			{
				return i;
			}
		}
		return 0;
	}

	/// <summary>
	/// Destroy removes each game object at the end of the frame, while the list is cleared at once
	/// so a rebuild in the same frame starts empty.
	/// </summary>
	public virtual void destroyWingHuaBanList()
	{
		for (int i = 0; i < HuaBanObjArr.Count; i++)
		{
			Transform obj = (Transform)HuaBanObjArr[i];
			UnityEngine.Object.Destroy(((UnityEngine.Component)obj).gameObject);
		}
		HuaBanObjArr.Clear();
	}

	/// <summary>
	/// Returns the first record whose Id matches. If none matches it returns the last record
	/// examined, which is the final element of AllInfo, or null for an empty array.
	/// </summary>
	public virtual DynamicObject getInfoById(string _param)
	{
		object obj = AllInfo;
		object obj2;
		if (obj != null)
		{
			obj2 = ((!(obj is global::Array)) ? RuntimeServices.Coerce(obj, typeof(global::Array)) : obj);
		}
		else
		{
			obj2 = (global::Array)null;
		}
		float num = HxArray.getLength((global::Array)obj2);
		DynamicObject dynamicObject = null;
		for (int i = 0; i < num; i++)
		{
			object obj3 = AllInfo;
			object obj4;
			if (obj3 != null)
			{
				obj4 = ((!(obj3 is global::Array)) ? RuntimeServices.Coerce(obj3, typeof(global::Array)) : obj3);
			}
			else
			{
				obj4 = (global::Array)null;
			}
			dynamicObject = ((DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((global::Array)obj4, i), typeof(DynamicObject)));
			if (RuntimeServices.EqualityOperator(Reflect.field(dynamicObject, "Id"), _param))
			{
				return dynamicObject;
			}
		}
		return dynamicObject;
	}

	public virtual void Main()
	{
	}
}
