/*
 * Turns a release on a daily-task button into one or two "main_on_event" click messages, chosen by
 * EventThingsName. GainReward and QuickCompleteTips first post a Select message through
 * sendSelect, then post their own message on the same ev object. QuickComplete and TipsHide lower
 * the click layer to 1 and move the parent panel to (-100, -100, -100). Daily_Init fills sortNum
 * and DailyId on the tip's confirm button.
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class Daily_Left_Click_Btn : MonoBehaviour {
	public Daily_Left_Click_Btn(){
		this.IsSend = true;
	}
	
	public string EventThingsName;
	public int sortNum;
	public string DailyId;
	public string DailyName;
	public bool IsSend;
	public bool IsSelect;
	/// <summary>
	/// Created anew on each release and shared with sendSelect, which writes its own name and param
	/// into it before the caller overwrites them.
	/// </summary>
	private DynamicObject ev;
	public virtual void  on_release (){
		this.ev = new DynamicObject();
		Reflect.setField(this.ev, "EventType", "click");
		Reflect.setField(this.ev, "EventNode", "Daily");
		Reflect.setField(this.ev, "EventFrom", "UIDaily");
		if (this.IsSelect) {
			game_set_figure_select(sortNum);
		}
		// An EventThingsName that matches no branch posts a message with no EventParam set.
		if (((string) this.EventThingsName ) == "Select") {
			Reflect.setField(this.ev, "EventParam", sortNum);
		}
		else if (((string) this.EventThingsName ) == "GainReward") {
			sendSelect();
			DynamicObject _tO = new DynamicObject();
			Reflect.setField(_tO, "DailyId", this.DailyId);
			Reflect.setField(_tO, "SortNum", sortNum);
			Reflect.setField(this.ev, "EventParam", _tO);
		}
		else if (((string) this.EventThingsName ) == "QuickCompleteTips") {
			sendSelect();
			DynamicObject _tQuickTipObj = new DynamicObject();
			Reflect.setField(_tQuickTipObj, "index", sortNum);
			Reflect.setField(_tQuickTipObj, "id", this.DailyId);
			Reflect.setField(_tQuickTipObj, "name", this.DailyName);
			Reflect.setField(this.ev, "EventParam", _tQuickTipObj);
		}
		else if (((string) this.EventThingsName ) == "QuickComplete") {
			ClickLayer.NowClickLayer = 1;
			DynamicObject _tO1 = new DynamicObject();
			Reflect.setField(_tO1, "DailyId", this.DailyId);
			Reflect.setField(_tO1, "SortNum", sortNum);
			Reflect.setField(this.ev, "EventParam", _tO1);
			((Component)this).transform.parent.localPosition = new Vector3(-100, -100, -100);
		}
		else if (((string) this.EventThingsName ) == "TipsHide") {
			ClickLayer.NowClickLayer = 1;
			((Component)this).transform.parent.localPosition = new Vector3(-100, -100, -100);
		}
		// Set last, so it overrides the "Select" name that sendSelect wrote into ev.
		Reflect.setField(this.ev, "EventThingsName", this.EventThingsName);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", this.ev);
	}
	
	public virtual void  sendSelect (){
		Reflect.setField(this.ev, "EventThingsName", "Select");
		Reflect.setField(this.ev, "EventParam", sortNum);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", this.ev);
	}
	
	public virtual void  game_set_figure_select (int num){
		Transform _tFigureSelect = ((Component)this).transform.parent.parent.FindChild("Daily_left_info_single_select_bg");
		// The highlight starts at -0.002840996 and each index adds 0.4526429. For example, index 2
		// puts it at y ≈ 0.9024448.
		float _pXInt = -0.002840996f + num * 0.4526429f;
		Vector3 _p = ((Component)_tFigureSelect).transform.localPosition;
		_p.y = _pXInt;
		Vector3 _tPos;
		((Component)_tFigureSelect).transform.localPosition = _tPos = _p;
	}
	
	public virtual void  Main (){
	}
	
} // end Daily_Left_Click_Btn
