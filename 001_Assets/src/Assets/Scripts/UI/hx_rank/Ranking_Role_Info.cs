/*
 * Shows the selected ranked character in a preview. On rank_page_on_tip_clicked_model_show it
 * reads ModelName, WingInfo and HeroTitleList from the event data. It replaces the previous
 * preview with a new instance of that name's prefab, reveals the matching wing child and fills the
 * title transforms. NowRole tracks the single current preview model.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Ranking_Role_Info : MonoBehaviour
{
	/// <summary>
	/// Layer applied to the whole preview hierarchy through Role_Operation.change_layer.
	/// </summary>
	int MyLayer;

	Transform NowRole;

	public Transform[] Title_T;

	public Ranking_Role_Info()
	{
		this.MyLayer = 9;
		this.Title_T = new Transform[4];
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this as MonoBehaviour, "rank_page_on_tip_clicked_model_show");
	}

	public virtual void rank_page_on_tip_clicked_model_show(Notification e)
	{
		object _e_0 = e.data;
		if(!(_e_0 is global::haxe.lang.DynamicObject))
		{
			_e_0 = RuntimeServices.Coerce(_e_0, typeof(global::haxe.lang.DynamicObject));
		}
		global::haxe.lang.DynamicObject _info_0 = (global::haxe.lang.DynamicObject)_e_0;
		object _role_name_3 = Reflect.field(_info_0, "ModelName");
		if(!(_role_name_3 is string))
		{
			_role_name_3 = RuntimeServices.Coerce(_role_name_3, typeof(string));
		}
		string __role_name_0 = (string)_role_name_3;
		object _WingInfo_0 = Reflect.field(_info_0, "WingInfo");
		object _titleInfo_0 = Reflect.field(_info_0, "HeroTitleList");
		this.role_model_create(__role_name_0);
		this.role_wing_show(_WingInfo_0);
		this.role_title_show(_titleInfo_0);
	}

	public virtual void role_model_create(string _role_name)
	{
		Vector3 _pos_0 = new Vector3(-1000, 0, 0);
		// The previous model is moved to x = -1000 and then destroyed at once, so only the new
		// instance remains.
		if(this.NowRole)
		{
			this.NowRole.position = _pos_0;
			GameObject.DestroyImmediate(NowRole.gameObject);
		}
		this.NowRole = (Transform)GameObject.Instantiate(Goals.get_prefab_by_aniname(_role_name), new Vector3(0, 0, 0), Quaternion.identity);
		// The prefab must contain a "2d people info" child and a "3d model" child with an idle
		// clip.
		this.NowRole.transform.Find("2d people info").active = false;
		this.NowRole.Find("3d model").animation.Play("idle");
		this.NowRole.transform.parent = this.transform;
		int _Rotat_z_0 = 180;
		Quaternion _q_2 = this.NowRole.localRotation;
		_q_2.z = _Rotat_z_0;
		this.NowRole.localRotation = _q_2;
		// Places the model at local (0.5870452, 3.1, 5) and sets x and y scale to 1.7, leaving z
		// scale as the prefab has it.
		float _Sc_x_0 = 0.5870452f;
		Vector3 _v_2 = this.NowRole.localPosition;
		_v_2.x = _Sc_x_0;
		this.NowRole.localPosition = _v_2;
		float _Pos_y_0 = 3.1f;
		Vector3 _v_3 = this.NowRole.localPosition;
		_v_3.y = _Pos_y_0;
		this.NowRole.localPosition = _v_3;
		int _Pos_z_0 = 5;
		Vector3 _v_9 = this.NowRole.localPosition;
		_v_9.z = _Pos_z_0;
		this.NowRole.localPosition = _v_9;
		float _Sc_x_1 = 1.7f;
		Vector3 _v_10 = this.NowRole.localScale;
		_v_10.x = _Sc_x_1;
		this.NowRole.localScale = _v_10;
		float _Sc_y_0 = 1.7f;
		Vector3 _v_11 = this.NowRole.localScale;
		_v_11.y = _Sc_y_0;
		this.NowRole.localScale = _v_11;
		// The layer is set before role_wing_show runs, so the enabled wing copies it from NowRole.
		Role_Operation.change_layer(this.MyLayer, this.NowRole);
	}

	public virtual void role_wing_show(object _data)
	{
		if(!RuntimeServices.EqualityOperator(_data, null))
		{
			object _wingData_0 = _data;
			if(!(_data is haxe.lang.DynamicObject))
			{
				_wingData_0 = RuntimeServices.Coerce(_wingData_0, typeof(haxe.lang.DynamicObject));
			}
			haxe.lang.DynamicObject _info_1 = (haxe.lang.DynamicObject)_wingData_0;
			// The module field selects the child 3d model/chibang_<module>. If no such child
			// exists, nothing is shown, and null data also shows no wing.
			string _model_id_0 = Reflect.field(_info_1, "module").ToString();
			Transform _WingObject_0 = (Transform)this.NowRole.Find(RuntimeServices.op_Addition("3d model/chibang_", _model_id_0));
			if(!(_WingObject_0 == null))
			{
				_WingObject_0.gameObject.layer = this.NowRole.gameObject.layer;
				_WingObject_0.active = true;
			}
		}
	}

	public virtual void role_title_show(object title_info)
	{
		Game_people_center_Property_Accept.set_title_info(title_info, this.Title_T);
	}

	public virtual void Main()
	{
	}
}
