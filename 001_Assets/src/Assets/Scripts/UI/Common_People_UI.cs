/*
 * Fills a row of name buttons and drives a role display from "on_HxPeoplePropertyPeople"
 * notifications. Awake registers this component with the default NotificationCenter. The handler
 * reads EventNode from the notification data, maps it to a menu number from 1 to 6, and passes
 * EventParam with that number to HxPeoplePropertyPeople_Param. That method sends the entry count
 * and the selection to Role_Obj and pushes one row of data into each NameTrans button. It can also
 * ask Role_Obj to show a hero model and a wing, and it always finishes with
 * role_operation_compolete.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Common_People_UI : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Receives every SendMessage below; these use Unity's default option, which reports an error
	/// when no receiver exists.
	/// </summary>
	public UnityEngine.GameObject Role_Obj;
	/// <summary>
	/// Holds one name button per Info entry, indexed the same way; five slots are created, so Info
	/// is expected to hold at most five entries.
	/// </summary>
	public UnityEngine.Transform[] NameTrans;

	public Common_People_UI()
	{
		this.NameTrans = new UnityEngine.Transform[5];
	}

	public virtual void Awake()
	{
		NotificationCenter notificationCenter = NotificationCenter.DefaultCenter();
		((NotificationCenter)notificationCenter).AddObserver(((object)this), "on_HxPeoplePropertyPeople");
	}

	/// <summary>
	/// Each EventNode string selects a menu number: PeopleProperty 1, Bag 2, Strengthen 3,
	/// CheckEquip 4, TattooPack 5, GemPanel 6. EventParam is coerced to a DynamicObject before use,
	/// and any other EventNode leaves the UI unchanged.
	/// </summary>
	public virtual void on_HxPeoplePropertyPeople(Notification e)
	{
		if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((Notification)e).data)), "EventNode"), "PeopleProperty")))
		{
			Common_People_UI common_People_UI = ((Common_People_UI)(this));
			object haxe_lang_DynamicObject = Reflect.field(((object)(((Notification)e).data)), "EventParam");
			if (!(haxe_lang_DynamicObject is haxe.lang.DynamicObject)) haxe_lang_DynamicObject = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject, typeof(haxe.lang.DynamicObject));
			common_People_UI.HxPeoplePropertyPeople_Param(((haxe.lang.DynamicObject)(haxe_lang_DynamicObject)), 1);
		}
		else if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((Notification)e).data)), "EventNode"), "Bag")))
		{
			Common_People_UI common_People_UI2 = ((Common_People_UI)(this));
			object haxe_lang_DynamicObject2 = Reflect.field(((object)(((Notification)e).data)), "EventParam");
			if (!(haxe_lang_DynamicObject2 is haxe.lang.DynamicObject)) haxe_lang_DynamicObject2 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject2, typeof(haxe.lang.DynamicObject));
			common_People_UI2.HxPeoplePropertyPeople_Param(((haxe.lang.DynamicObject)(haxe_lang_DynamicObject2)), 2);
		}
		else if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((Notification)e).data)), "EventNode"), "Strengthen")))
		{
			Common_People_UI common_People_UI3 = ((Common_People_UI)(this));
			object haxe_lang_DynamicObject3 = Reflect.field(((object)(((Notification)e).data)), "EventParam");
			if (!(haxe_lang_DynamicObject3 is haxe.lang.DynamicObject)) haxe_lang_DynamicObject3 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject3, typeof(haxe.lang.DynamicObject));
			common_People_UI3.HxPeoplePropertyPeople_Param(((haxe.lang.DynamicObject)(haxe_lang_DynamicObject3)), 3);
		}
		else if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((Notification)e).data)), "EventNode"), "CheckEquip")))
		{
			Common_People_UI common_People_UI4 = ((Common_People_UI)(this));
			object haxe_lang_DynamicObject4 = Reflect.field(((object)(((Notification)e).data)), "EventParam");
			if (!(haxe_lang_DynamicObject4 is haxe.lang.DynamicObject)) haxe_lang_DynamicObject4 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject4, typeof(haxe.lang.DynamicObject));
			common_People_UI4.HxPeoplePropertyPeople_Param(((haxe.lang.DynamicObject)(haxe_lang_DynamicObject4)), 4);
		}
		else if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((Notification)e).data)), "EventNode"), "TattooPack")))
		{
			Common_People_UI common_People_UI5 = ((Common_People_UI)(this));
			object haxe_lang_DynamicObject5 = Reflect.field(((object)(((Notification)e).data)), "EventParam");
			if (!(haxe_lang_DynamicObject5 is haxe.lang.DynamicObject)) haxe_lang_DynamicObject5 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject5, typeof(haxe.lang.DynamicObject));
			common_People_UI5.HxPeoplePropertyPeople_Param(((haxe.lang.DynamicObject)(haxe_lang_DynamicObject5)), 5);
		}
		else if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((Notification)e).data)), "EventNode"), "GemPanel")))
		{
			Common_People_UI common_People_UI6 = ((Common_People_UI)(this));
			object haxe_lang_DynamicObject6 = Reflect.field(((object)(((Notification)e).data)), "EventParam");
			if (!(haxe_lang_DynamicObject6 is haxe.lang.DynamicObject)) haxe_lang_DynamicObject6 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject6, typeof(haxe.lang.DynamicObject));
			common_People_UI6.HxPeoplePropertyPeople_Param(((haxe.lang.DynamicObject)(haxe_lang_DynamicObject6)), 6);
		}
	}

	/// <summary>
	/// _v must carry SelectedIndex, Info, ShowHero and ShowWing, plus ModeName or WingId and
	/// WingTexturename when those flags are set; num reaches each button through set_menu_f.
	/// </summary>
	public virtual void HxPeoplePropertyPeople_Param(haxe.lang.DynamicObject _v, int num)
	{
		// SelectedIndex counts from 1, while list positions count from 0.
		int i = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "SelectedIndex"));
		object array = Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "Info");
		if (!(array is Array)) array = Boo.Lang.Runtime.RuntimeServices.Coerce(array, typeof(Array));
		int num2 = HxArray.getLength(((Array)(array)));
		// Role_Obj learns the entry count before any button is filled.
		this.Role_Obj.SendMessage("set_max_hero", ((object)(num2)));
		int j = 0;
		for (; j < num2; j++)
		{
			object array2 = array;
			if (!(array2 is Array)) array2 = Boo.Lang.Runtime.RuntimeServices.Coerce(array2, typeof(Array));
			object haxe_lang_DynamicObject = HxArray.getChildByIndex(((Array)(array2)), j);
			if (!(haxe_lang_DynamicObject is haxe.lang.DynamicObject)) haxe_lang_DynamicObject = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject, typeof(haxe.lang.DynamicObject));
			haxe.lang.DynamicObject v = (haxe.lang.DynamicObject)(haxe_lang_DynamicObject);
			object haxe_lang_DynamicObject2 = Reflect.field(((object)(((haxe.lang.DynamicObject)(v)))), "Name");
			if (!(haxe_lang_DynamicObject2 is string)) haxe_lang_DynamicObject2 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject2, typeof(string));
			string text = (string)(haxe_lang_DynamicObject2);
			int num3 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(((object)(((haxe.lang.DynamicObject)(v)))), "StrengthenLevel"));
			object haxe_lang_DynamicObject3 = Reflect.field(((object)(((haxe.lang.DynamicObject)(v)))), "Quality");
			if (!(haxe_lang_DynamicObject3 is string)) haxe_lang_DynamicObject3 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject3, typeof(string));
			string text2 = (string)(haxe_lang_DynamicObject3);
			// Row layout for people_property_set_name_show: 0 is the position, 1 the Name, 2 the
			// Quality, 3 the selected flag and 4 the StrengthenLevel.
			object[] array3 = new object[5];
			array3[0] = (object)((int)j);
			array3[1] = (object)(text);
			array3[2] = (object)(text2);
			array3[4] = (object)((int)num3);
			// For example, SelectedIndex 2 with three entries flags only j = 1 and sends
			// set_clicked_id 1; SelectedIndex 0 flags none.
			if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(j + 1, i)))
			{
				array3[3] = (object)((bool)true);
				this.Role_Obj.SendMessage("set_clicked_id", ((object)(j)));
			}
			else
			{
				array3[3] = (object)((bool)false);
			}
			// The button for entry j sits in NameTrans[j] and must carry a
			// Common_People_Button_Down_RT; its menu number is set before the row is shown.
			Common_People_Button_Down_RT name_Script = ((Common_People_Button_Down_RT)this.NameTrans[j].GetComponent("Common_People_Button_Down_RT"));
			name_Script.set_menu_f(num);
			name_Script.people_property_set_name_show(array3);
		}
		// The hero and wing steps are independent; either, both or neither may run.
		if ((bool)Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "ShowHero")))
		{
			object haxe_lang_DynamicObject4 = Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "ModeName");
			if (!(haxe_lang_DynamicObject4 is string)) haxe_lang_DynamicObject4 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject4, typeof(string));
			string text3 = (string)(haxe_lang_DynamicObject4);
			this.Role_Obj.SendMessage("new_role_come", ((object)(text3)));
		}
		if ((bool)Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "ShowWing")))
		{
			int num4 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "WingId"));
			object haxe_lang_DynamicObject5 = Reflect.field(((object)(((haxe.lang.DynamicObject)(_v)))), "WingTexturename");
			if (!(haxe_lang_DynamicObject5 is string)) haxe_lang_DynamicObject5 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject5, typeof(string));
			string text4 = (string)(haxe_lang_DynamicObject5);
			// The wing goes out as one string, the id and the texture name joined by a bar; WingId
			// 7 with texture wingA gives "7|wingA".
			this.Role_Obj.SendMessage("role_wing_show", ((object)(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(num4.ToString(), "|"), text4))));
		}
		// Sent on every call, after any hero and wing messages.
		this.Role_Obj.SendMessage("role_operation_compolete");
	}

	public virtual void Main()
	{
	}
}
