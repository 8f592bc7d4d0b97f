/*
 * Builds the scrollable mission list from an array of mission records. Each notification clears
 * the Slip's group and resets its scroll. For each mission it then places a title background, a
 * colour-text name, and either requirement and content text or a completion button, followed by a
 * lower background. These are stacked by moving the NowTextPos cursor up. TextTotalHeight grows
 * alongside and sets the Slip's end edge, and a final notification reports whether any mission is
 * complete. Every spawned object goes under the Slip's group on that group's layer.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityScript.Lang;
using Object=UnityEngine.Object;
[Serializable]
public class MissionGetAllInfo : MonoBehaviour
{
	public GameObject ColorTextPrefab;
	public GameObject StartTextPosObj;
	public Transform MainTaskBg;
	public Transform TaskTextBg;
	public GameObject CompleteBtnPrefab;
	/// <summary>
	/// Vertical room for a completion button, added to both the layout cursor and the total height.
	/// </summary>
	private float CompleteBtnHeight = 0.3f;
	/// <summary>
	/// Spacing unit: half of it goes above each name and two units after each mission.
	/// </summary>
	private float TaskGap = 0.08f;
	/// <summary>
	/// World-space layout cursor; it starts at StartTextPosObj and its y only increases as items
	/// are placed.
	/// </summary>
	private Vector3 NowTextPos;
	private Slip _slip;
	private float TextTotalHeight;
	public MissionGetAllInfo()
	{
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_mission_list_info_come");
		NowTextPos = new Vector3(StartTextPosObj.transform.position.x, StartTextPosObj.transform.position.y, StartTextPosObj.transform.position.z);
		_slip = (Slip)gameObject.GetComponentInChildren(typeof(Slip));
	}
	public virtual void on_mission_list_info_come(Notification e)
	{
		this.mission_init(e.data);
	}
	public virtual void mission_init(object mission_list)
	{
		MissionGetAllInfo _gthis = this;
		clear_data();
		_slip.reset_page_pos();
		int _length = HxArray.getLength((Array)RuntimeServices.Coerce(mission_list, typeof(Array)));
		string _str = string.Empty;
		bool _isComplete = false;
		for (int _i = 0; _i < _length; _i++)
		{
			DynamicObject _info = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(mission_list, typeof(Array)), _i), typeof(DynamicObject));
			_str = string.Empty;
			string _state = (string)RuntimeServices.Coerce(Reflect.field(_info, "State"), typeof(string));
			string _type = (string)RuntimeServices.Coerce(Reflect.field(_info, "Type"), typeof(string));
			string _name = (string)RuntimeServices.Coerce(Reflect.field(_info, "TaskName"), typeof(string));
			_name = RuntimeServices.op_Addition("           ", _name);
			string _content = (string)RuntimeServices.Coerce(Reflect.field(_info, "Content"), typeof(string));
			object _levelTxt = Reflect.field(_info, "RequireLevel");
			// The cursor as it stood before this mission, kept so the lower background can be
			// placed at the mission's start later.
			Vector3 _taskBgV = NowTextPos;
			Transform _task = (Transform)Object.Instantiate(MainTaskBg, NowTextPos, Quaternion.identity);
			_task.transform.parent = _slip.groupObj.gameObject.transform;
			_gthis.set_layer(_task.gameObject, _slip.groupObj.gameObject.layer);
			_gthis.set_title_bg(_task, _type);
			// With TaskGap 0.08, the name sits 0.04 above the title background.
			NowTextPos.y = NowTextPos.y + TaskGap / 2;
			if (_state == "IN_PROGRESS")
			{
				// In-progress missions get a link tag holding their index, so index 2 starts the
				// text with "<l:2>" before the size and colour tags.
				_str = RuntimeServices.op_Addition("<l:", _i.ToString());
				_str = RuntimeServices.op_Addition(_str, ">");
			}
			_str = RuntimeServices.op_Addition(_str, "<s:0.05><c:ffffff>");
			_str = RuntimeServices.op_Addition(_str, _name);
			GameObject _nameGo = (GameObject)Object.Instantiate(ColorTextPrefab, NowTextPos, Quaternion.identity);
			_gthis.set_layer(_nameGo, _slip.groupObj.gameObject.layer);
			_nameGo.transform.parent = _slip.groupObj.gameObject.transform;
			ColorTextMain _nameTranslator = (ColorTextMain)_nameGo.GetComponent("ColorTextMain");
			_nameTranslator.change_text(_str);
			// Height of the name alone, kept so the in-progress branch can undo this advance after
			// the text grows.
			float _nameTextHeight = _nameTranslator.FontTotalHeight;
			NowTextPos.y = NowTextPos.y + _nameTextHeight;
			if (_state == "IN_PROGRESS")
			{
				if (!RuntimeServices.EqualityOperator(_levelTxt, (object)null))
				{
					_str = RuntimeServices.op_Addition(_str, RuntimeServices.op_Addition("<c:ff0000>", _levelTxt.ToString()));
				}
				_str = RuntimeServices.op_Addition(_str, RuntimeServices.op_Addition("<n><c:ffd700>", _content));
				_nameTranslator.set_if_create_link_back(true);
				_nameTranslator.change_text(_str);
				// Moves back by the name-only height and forward by the full height, so the cursor
				// advances once by the final text height.
				NowTextPos.y = NowTextPos.y - _nameTextHeight + _nameTranslator.FontTotalHeight;
			}
			else if (_state == "COMPLETE")
			{
				_isComplete = true;
				// The completion button sits 0.6 to the right of the cursor, and its MissionLink
				// carries this mission's index and the "Mission_Get_Praise" type.
				GameObject _comBtn = (GameObject)Object.Instantiate(CompleteBtnPrefab, new Vector3(NowTextPos.x + 0.6f, NowTextPos.y, NowTextPos.z), Quaternion.identity);
				_gthis.set_layer(_comBtn, _slip.groupObj.gameObject.layer);
				_comBtn.transform.parent = _slip.groupObj.gameObject.transform;
				NowTextPos.y = NowTextPos.y + CompleteBtnHeight;
				TextTotalHeight += CompleteBtnHeight;
				MissionLink _link = (MissionLink)_comBtn.GetComponent("MissionLink");
				_link.set_link(_i.ToString());
				_link.set_link_type("Mission_Get_Praise");
			}
			// Read after any redraw, so only the final text height is counted.
			TextTotalHeight += _nameTranslator.FontTotalHeight;
			Transform _taskBgDown = (Transform)Object.Instantiate(TaskTextBg);
			_taskBgDown.transform.parent = _slip.groupObj.gameObject.transform;
			_gthis.set_layer(_taskBgDown.gameObject, _slip.groupObj.gameObject.layer);
			Transform _temp = _taskBgDown.Find("Task_Bg_Down");
			_taskBgDown.position = _taskBgV;
			// The clone's root stays at the mission's start, while its "Task_Bg_Down" child moves
			// to the cursor, shifted by its own width in x, half a gap up and 0.1 lower in z.
			_temp.position = new Vector3(NowTextPos.x + _temp.renderer.bounds.size.x, NowTextPos.y + TaskGap * 0.5f, NowTextPos.z - 0.1f);
			NowTextPos.y = NowTextPos.y + TaskGap * 2;
			// The cursor got a half gap earlier plus two gaps here, so 2.5 gaps keeps
			// TextTotalHeight equal to the cursor's travel for every mission.
			TextTotalHeight += TaskGap * 2.5f;
		}
		_slip.set_end_edge_pos_dis(new Vector3(0, TextTotalHeight, 0));
		// True if at least one mission was COMPLETE; MissionListShowHide listens for this flag to
		// drive its flash.
		if (_isComplete)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "main_window_right_mission_box_hide_btn_flash", true);
		}
		else
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "main_window_right_mission_box_hide_btn_flash", false);
		}
	}
	public virtual void clear_data()
	{
		// Resetting the cursor and total keeps a new list from stacking on the previous one.
		NowTextPos = new Vector3(StartTextPosObj.transform.position.x, StartTextPosObj.transform.position.y, StartTextPosObj.transform.position.z);
		TextTotalHeight = 0;
		int _transformCount = _slip.groupObj.transform.childCount;
		for (int _i = 0; _i < _transformCount; _i++)
		{
			// The count is taken first and child 0 is removed each time, because DestroyImmediate
			// takes the child out of the hierarchy at once and shifts the indices.
			Object.DestroyImmediate(_slip.groupObj.transform.GetChild(0).gameObject);
		}
	}
	public virtual void set_title_bg(Transform _title, string _type)
	{
		Other_Task_Set_Title _titleTextScript = (Other_Task_Set_Title)_title.GetComponent(typeof(Other_Task_Set_Title));
		// Only TRUNK passes true; types not listed leave the title prefab untouched.
		switch(_type)
			{
			case "TRUNK":
				_titleTextScript.set_title(true, "主线");
				break;
			case "BRANCH":
				_titleTextScript.set_title(false, "支线");
				break;
			case "BAIHUAN":
				_titleTextScript.set_title(false, "百环");
				break;
			case "BREAK":
				_titleTextScript.set_title(false, "迷宫");
				break;
			}
	}
	private void set_layer(GameObject _parent_obj, int _layer)
	{
		_parent_obj.layer = _layer;
		// Sets direct children only, not deeper descendants.
		foreach (Transform _childTransform in _parent_obj.transform)
		{
			_childTransform.gameObject.layer = _layer;
		}
	}
	public virtual void Main()
	{
	}
}
