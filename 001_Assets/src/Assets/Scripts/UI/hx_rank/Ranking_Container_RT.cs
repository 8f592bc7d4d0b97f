/*
 * Represents one clickable ranking entry. set_Prop_param and set_clicked_model_info store its
 * identity and model data. on_button_click sends a Left_click event with the id and current
 * position, then broadcasts the id. Every entry listening on
 * rank_page_on_tip_clicked_selected_show then toggles its SelectedObj highlight, and a matching
 * entry posts its model_info to rank_page_on_tip_clicked_model_show.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Ranking_Container_RT : MonoBehaviour
{
	/// <summary>
	/// Stays null until set_Prop_param runs. Both the click handler and the selection handler read
	/// it, so set_Prop_param must be called first.
	/// </summary>
	DynamicObject p;

	DynamicObject model_info;

	public Transform SelectedObj;

	public Ranking_Container_RT()
	{
		this.model_info = new DynamicObject();
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this as MonoBehaviour, "rank_page_on_tip_clicked_selected_show");
	}

	public virtual void set_Prop_param(string _id, string _name)
	{
		int _wingId_0 = 12;
		this.p = new DynamicObject();
		Reflect.setField(this.p, "Id", _id);
		Reflect.setField(this.p, "Name", _name);
		Reflect.setField(this.p, "WindId", _wingId_0);
		this.SelectedObj.renderer.enabled = false;
	}

	public virtual void set_pos_param()
	{
		Vector3 _pos_0 = this.transform.position;
		DynamicObject _posInfo_0 = new DynamicObject();
		Reflect.setField(_posInfo_0, "X", _pos_0.x);
		// A y at or above 3.283024 is lowered by 1 before sending. For example, y = 4 sends 3,
		// while y = 2 sends 2.
		if(!(_pos_0.y >= 3.283024f))
		{
			Reflect.setField(_posInfo_0, "Y", _pos_0.y);
		}
		else
		{
			Reflect.setField(_posInfo_0, "Y", _pos_0.y-1);
		}
		Reflect.setField(_posInfo_0, "Z", _pos_0.z);
		Reflect.setField(this.p, "POS", _posInfo_0);
	}

	public virtual void on_button_click()
	{
		// An Id of "-1" makes the entry inert: nothing is posted and no highlight changes.
		if(!RuntimeServices.EqualityOperator(Reflect.field(this.p, "Id"), "-1"))
		{
			DynamicObject _eventParam_0 = new DynamicObject();
			Reflect.setField(_eventParam_0, "EventType", "click");
			Reflect.setField(_eventParam_0, "EventNode", "Ranking");
			Reflect.setField(_eventParam_0, "EventFrom", "UIRankingEquip");
			Reflect.setField(_eventParam_0, "EventThingsName", "Left_click");
			// The position is read at click time, so it reflects where the entry currently is.
			this.set_pos_param();
			Reflect.setField(_eventParam_0, "EventParam", this.p);
			NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "main_on_event", _eventParam_0);
			NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "rank_page_on_tip_clicked_selected_show", Reflect.field(this.p, "Id"));
		}
	}

	public virtual void set_clicked_model_info(object _name, object WingInfo, object HeroTitleList)
	{
		object _name_3 = _name;
		if(!(_name_3 is string))
		{
			_name_3 = RuntimeServices.Coerce(_name_3, typeof(string));
		}
		string __name_1 = (string)_name_3;
		Reflect.setField(this.model_info, "ModelName", __name_1);
		Reflect.setField(this.model_info, "WingInfo", WingInfo);
		Reflect.setField(this.model_info, "HeroTitleList", HeroTitleList);
	}

	public virtual void rank_page_on_tip_clicked_selected_show(Notification e)
	{
		object _e_3 = e.data;
		if(!(_e_3 is string))
		{
			_e_3 = RuntimeServices.Coerce(_e_3, typeof(string));
		}
		string _select_0 = (string)_e_3;
		// Each entry receives the broadcast, so entries whose Id matches turn their highlight on
		// and post their model data, while all others turn theirs off.
		if(RuntimeServices.EqualityOperator(_select_0, Reflect.field(this.p, "Id")))
		{
			this.SelectedObj.renderer.enabled = true;
			NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "rank_page_on_tip_clicked_model_show", this.model_info);
		}
		else
		{
			this.SelectedObj.renderer.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
