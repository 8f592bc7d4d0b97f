/*
 * Drives one selectable hero head button among several, each told apart by MyIndex. A release, or
 * a notification carrying a 1-based number, lets the matching visible button post a click event
 * shaped by menu_f and then announce its 0-based index. Every visible button answers that
 * announcement by moving to the show height if the index is its own and to the hide height
 * otherwise. A name-show notification fills in the matching button's name, colour and level,
 * enables it, and can select it through the same announcement.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public  class Common_People_Button_Down_RT : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Role_Obj;

	public int MyIndex;

	private int menu_f;

	private Common_Param_function Common_def;

	private UnityEngine.Transform HeroNameObjHidePos;

	private UnityEngine.Transform HeroNameObjShowPos;

	private bool BtnEnable;

	public Common_People_Button_Down_RT()
	{
	}

	/// <summary>
	/// Each of the three names registered here matches a handler method below. The lookups need a
	/// GameObject tagged Common and show and hide marker transforms under this object's parent.
	/// </summary>
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "people_property_headmap_clicked");
		NotificationCenter.DefaultCenter().AddObserver(this, "people_property_set_name_show");
		NotificationCenter.DefaultCenter().AddObserver(this, "people_property_headmap_clicked_send_msg");
		Common_def = (Common_Param_function)UnityEngine.GameObject.FindGameObjectWithTag("Common").GetComponent("Common_Param_function");
		HeroNameObjShowPos = this.transform.parent.Find("People_Property_Name_Show_Pos");
		HeroNameObjHidePos = this.transform.parent.Find("People_Property_Name_Hide_Pos");
	}

	public virtual  void set_btn_enable(bool _enable)
	{
		BtnEnable = _enable;
	}

	public virtual  void set_menu_f(int _num)
	{
		menu_f = _num;
	}

	/// <summary>
	/// This does nothing until BtnEnable is set, which the name-show path does. The index is made
	/// 1-based for the shared click path, e.g. MyIndex 2 passes 3.
	/// </summary>
	public virtual  void on_release()
	{
		if (BtnEnable)
		{
			_people_property_headmap_clicked_send_msg(MyIndex + 1);
		}
	}

	public virtual  void people_property_headmap_clicked_send_msg(Notification e)
	{
		int num = RuntimeServices.UnboxInt32(e.data);
		_people_property_headmap_clicked_send_msg(num);
	}

	private void _people_property_headmap_clicked_send_msg(int _num)
	{
		// Only the button whose MyIndex equals the number minus one, and whose renderer is
		// visible, acts.
		if (_num - 1 == MyIndex && this.renderer.enabled)
		{
			haxe.lang.DynamicObject _asl = new haxe.lang.DynamicObject();
			Reflect.setField(_asl, "EventType", "click");
			// A menu_f outside 1 to 6 sends the event with only EventType and EventParam set.
			if (menu_f == 1)
			{
				Reflect.setField(_asl, "EventNode", "PeopleProperty");
				Reflect.setField(_asl, "EventFrom", "UIPeoplePropertyPeople");
				Reflect.setField(_asl, "EventThingsName", "Left_click");
			}
			else if (menu_f == 2)
			{
				Reflect.setField(_asl, "EventNode", "BagFrame");
				Reflect.setField(_asl, "EventFrom", "UIBagFramePeople");
				Reflect.setField(_asl, "EventThingsName", "Left_click");
			}
			else if (menu_f == 3)
			{
				Reflect.setField(_asl, "EventNode", "StrengthenFrame");
				Reflect.setField(_asl, "EventFrom", "UIStrengthenFramePeople");
				Reflect.setField(_asl, "EventThingsName", "Left_click");
			}
			else if (menu_f == 4)
			{
				Reflect.setField(_asl, "EventNode", "CheckEquip");
				Reflect.setField(_asl, "EventFrom", "UICheckEquipPeople");
				Reflect.setField(_asl, "EventThingsName", "Left_click");
			}
			else if (menu_f == 5)
			{
				Reflect.setField(_asl, "EventNode", "TattooPack");
				Reflect.setField(_asl, "EventFrom", "UITattooFramePeople");
				Reflect.setField(_asl, "EventThingsName", "Left_click");
			}
			else if (menu_f == 6)
			{
				Reflect.setField(_asl, "EventNode", "GemPanel");
				Reflect.setField(_asl, "EventFrom", "UIGemPanel");
				Reflect.setField(_asl, "EventThingsName", "HeroClick");
			}
			Reflect.setField(_asl, "EventParam", _num);
			// The click event carries the 1-based number, while the announcement carries the
			// 0-based MyIndex that people_property_headmap_clicked compares.
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _asl);
			NotificationCenter.DefaultCenter().PostNotification(this, "people_property_headmap_clicked", MyIndex);
		}
	}

	public virtual void people_property_headmap_clicked(Notification e)
	{
		int index = RuntimeServices.UnboxInt32(e.data);
		// Hidden buttons keep their place; visible ones change only their local y, taking it from
		// the show or hide marker.
		if (this.renderer.enabled)
		{
			if (MyIndex == index)
			{
				float showY = HeroNameObjShowPos.localPosition.y;
				UnityEngine.Vector3 showPosition = this.transform.localPosition;
				showPosition.y = showY;
				this.transform.localPosition = showPosition;
			}
			else
			{
				float hideY = HeroNameObjHidePos.localPosition.y;
				UnityEngine.Vector3 hidePosition = this.transform.localPosition;
				hidePosition.y = hideY;
				this.transform.localPosition = hidePosition;
			}
		}
	}

	/// <summary>
	/// This expects at least five items, in this order: index, name, colour key, selected flag and
	/// strengthen level.
	/// </summary>
	public virtual void people_property_set_name_show(object[] _data)
	{
		int _index = RuntimeServices.UnboxInt32(_data[0]);
		string _name = (string)RuntimeServices.Coerce(_data[1], typeof(string));
		string _nameColor = (string)RuntimeServices.Coerce(_data[2], typeof(string));
		bool _selected = RuntimeServices.UnboxBoolean(_data[3]);
		int StrengthenLv = RuntimeServices.UnboxInt32(_data[4]);
		_people_property_set_name_show(_index, _name, _nameColor, _selected, StrengthenLv);
	}

	private void _people_property_set_name_show(int Index, string Name, string NameColor, bool Selected, int StrengthenLv)
	{
		if (MyIndex == Index)
		{
			BtnEnable = true;
			UnityEngine.Transform _name_render = this.transform.Find("People_Property_Name");
			UnityEngine.Transform _strengthen_lv_render = this.transform.Find("People_Property_Strengthen_Lv");
			((UnityEngine.Component)this.transform).renderer.enabled = true;
			_name_render.renderer.enabled = true;
			// An empty name or colour keeps the current text or material.
			if (Name != string.Empty)
			{
				(((UnityEngine.TextMesh)_name_render.GetComponent(typeof(UnityEngine.TextMesh))) as UnityEngine.TextMesh).text = Name;
			}
			if (NameColor != string.Empty)
			{
				_name_render.renderer.material = Common_def.get_text_color(NameColor);
				_strengthen_lv_render.renderer.material = Common_def.get_text_color(NameColor);
			}
			if (StrengthenLv > 0)
			{
				_strengthen_lv_render.renderer.enabled = true;
				// The +N label sits 0.02 units right of the name's rendered width; a name at x 1.0
				// that is 0.3 wide puts it at 1.32. At level zero or below the label is left as it
				// was.
				float x_Pos = _name_render.position.x + _name_render.renderer.bounds.size.x + 0.02f;
				UnityEngine.Vector3 lvPosition = _strengthen_lv_render.position;
				lvPosition.x = x_Pos;
				_strengthen_lv_render.position = lvPosition;
				(((UnityEngine.TextMesh)_strengthen_lv_render.GetComponent(typeof(UnityEngine.TextMesh))) as UnityEngine.TextMesh).text = RuntimeServices.op_Addition("+", StrengthenLv.ToString());
			}
			// Selecting reuses the click announcement, so this button rises and the others drop,
			// with no click event sent.
			if (Selected)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "people_property_headmap_clicked", Index);
			}
		}
	}

	public virtual void Main()
	{
	}
}
