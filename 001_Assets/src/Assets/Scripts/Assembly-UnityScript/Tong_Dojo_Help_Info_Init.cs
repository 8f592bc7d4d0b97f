/*
 * Fills a fixed set of helper slots from one data object. Slot 0 always shows the PlayerVO's own
 * head, name and fight power. Each later slot i shows List entry i - 1 when that entry exists, and
 * sets its refuse button's player id; slots with no entry have their renderers hidden. Finally the
 * AddParam value is shown with a percent sign.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Help_Info_Init : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Index 0 is reserved for PlayerVO; index k for k of 1 or more shows List entry k - 1.
    /// </summary>
    public UnityEngine.GameObject[] HelpListObj;
    public UnityEngine.GameObject AddtionObj;
    public virtual void tong_dojo_page_help_info_init(haxe.lang.DynamicObject _arr)
    {
        object _player;
		object rawPlayerVO = Reflect.field(_arr, "PlayerVO");
		if(!(rawPlayerVO is haxe.lang.DynamicObject))
			rawPlayerVO = Boo.Lang.Runtime.RuntimeServices.Coerce(rawPlayerVO, typeof(haxe.lang.DynamicObject));
		// Map, Name, FightPower and AddParam of this object are read below.
		haxe.lang.DynamicObject _player_obj = (haxe.lang.DynamicObject)rawPlayerVO;
		
		object helpList = Reflect.field(_arr, "List");
		// _player keeps the List value as read, before coercion, and is coerced again inside the
		// loop.
		_player = helpList;
		if(!(helpList is Array))
		    helpList = Boo.Lang.Runtime.RuntimeServices.Coerce(helpList, typeof(Array));
		// The helper count comes from the coerced list; HelpListObj decides how many rows are
		// drawn.
		int _help_arr_len = HxArray.getLength((Array)helpList);
		int _uis_len = HelpListObj.Length;
		var i = 0;
		// The loop runs over UI slots, not list entries. Example: five slots and two helpers fill
		// slots 1 and 2 and hide slots 3 and 4; helpers past the last slot are not drawn.
		for (; i < _uis_len; i++)
		{
			// Stays false unless a helper entry is found, which hides the slot's renderers below.
			bool help_btn_state = false;
			UnityEngine.GameObject _object_parent = HelpListObj[i];
			UnityEngine.Transform _head_bmp = _object_parent.transform.Find("Head_Bmp");
			UnityEngine.Transform _player_name = _object_parent.transform.Find("Player_Name");
			UnityEngine.Transform _player_power_value = _object_parent.transform.Find("Player_Power_Value");
			UnityEngine.Transform _player_power_title = _object_parent.transform.Find("Player_Power_Title");
			UnityEngine.Transform _refuse_help_btn = _object_parent.transform.Find("Refuse_Help_Btn");
			UnityEngine.Transform _refuse_help_btn_text = _object_parent.transform.Find("Refuse_Help_Btn_Text");
			// Slot 0 is always filled from PlayerVO, whatever the list length.
			if (i == 0)
			{
				// Head UV coordinates are read from the nested Map object's X and Y.
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(_head_bmp.gameObject, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_player_obj, "Map"), "X")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_player_obj, "Map"), "Y")));
				UnityEngine.TextMesh _name_text = _player_name.GetComponent("TextMesh") as UnityEngine.TextMesh;
				object rawOwnName = Reflect.field(_player_obj, "Name");
				if (!(rawOwnName is string))
				    rawOwnName = Boo.Lang.Runtime.RuntimeServices.Coerce(rawOwnName, typeof(string));
				_name_text.text = (string)rawOwnName;
				var _power_num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_player_obj, "FightPower"));
				((((UnityEngine.Component)_player_power_value).GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _power_num.ToString();
			}
			else if (( (i - 1) < _help_arr_len) )
			{
				// Here 1 <= i and i - 1 < list length, so entry i - 1 exists.
				object helpArr = _player;
				if (!(_player is Array))
				    helpArr = Boo.Lang.Runtime.RuntimeServices.Coerce(helpArr, typeof(Array));
				object rawPlayer = HxArray.getChildByIndex((Array)helpArr, i - 1);
				if(!(rawPlayer is haxe.lang.DynamicObject))
				    rawPlayer = Boo.Lang.Runtime.RuntimeServices.Coerce(rawPlayer, typeof(haxe.lang.DynamicObject));
				haxe.lang.DynamicObject player = (haxe.lang.DynamicObject)rawPlayer;
				help_btn_state = true;
				object rawName = Reflect.field(player, "Name");
				if(!(rawName is string))
				    rawName = Boo.Lang.Runtime.RuntimeServices.Coerce(rawName, typeof(string));
				var _name = (string)rawName;
				object rawMap = Reflect.field(player, "Map");
				if(!(rawMap is haxe.lang.DynamicObject))
				    rawMap = Boo.Lang.Runtime.RuntimeServices.Coerce(rawMap, typeof(haxe.lang.DynamicObject));
				haxe.lang.DynamicObject _map = (haxe.lang.DynamicObject)rawMap;
				var _power = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(player, "FightPower"));
				var _pid = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(player, "Id"));
				Tong_Dojo_Refuse_Help_Btn_Clicked dojo_refuse_help_info_btn = _refuse_help_btn.GetComponent("Tong_Dojo_Refuse_Help_Btn_Clicked") as Tong_Dojo_Refuse_Help_Btn_Clicked;
				// Gives the refuse button the helper's Id, which it sends when pressed.
				dojo_refuse_help_info_btn.set_player_id(_pid);
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(_head_bmp.gameObject, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_map, "X")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_map, "Y")));
				((_player_name.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _name;
				((((UnityEngine.Component)_player_power_value).GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _power.ToString();
			}
			// Slot 0's renderers are never toggled here, so they keep whatever state they already
			// have.
			if(i!=0)
			{
				((UnityEngine.Component)_head_bmp).renderer.enabled = help_btn_state;
				((UnityEngine.Component)_player_name).renderer.enabled = help_btn_state;
				((UnityEngine.Component)_player_power_value).renderer.enabled = help_btn_state;
				((UnityEngine.Component)_player_power_title).renderer.enabled = help_btn_state;
				((UnityEngine.Component)_refuse_help_btn).renderer.enabled = help_btn_state;
				((UnityEngine.Component)_refuse_help_btn_text).renderer.enabled = help_btn_state;
			}
		}
		((AddtionObj.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_player_obj, "AddParam").ToString(), "%");
    }
}
