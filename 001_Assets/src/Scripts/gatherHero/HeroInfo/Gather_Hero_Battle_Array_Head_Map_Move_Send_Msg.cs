/*
 * Sends the messages for a hero head in the battle array. Dropping the head after a drag reports
 * the parent slot, the drop point and the hero id. Clicking it asks for that hero's details and
 * then posts the parent's id for the background exchange. Start must run before either handler,
 * since it resolves both components they read.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Gather_Hero_Battle_Array_Head_Map_Move_Send_Msg : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Public, but Start overwrites it with the Battle_Array_Hero_Info on this object.
	/// </summary>
	public Battle_Array_Hero_Info HeroInfo;
	private string MsgType;
	private string MsgFrom;
	private Before_Battle_Prepare_bg_exchange_click IdInfo;
	public Gather_Hero_Battle_Array_Head_Map_Move_Send_Msg()
	{
		MsgType = "GatherHero";
		MsgFrom = "GatherHeroBattleArray";
	}
	public virtual void Start()
	{
		HeroInfo = ((Battle_Array_Hero_Info) (((UnityEngine.Component)this).gameObject.GetComponent(typeof(Battle_Array_Hero_Info))) );
		// The Before_Battle_Prepare_bg_exchange_click component sits on the parent transform, not
		// on this object.
		IdInfo = ((Before_Battle_Prepare_bg_exchange_click) (((UnityEngine.Component) (((UnityEngine.Transform) (((UnityEngine.Component)this).transform) ).parent) ).GetComponent("Before_Battle_Prepare_bg_exchange_click")) );
	}
	public virtual void on_button_drag_over( haxe.lang.DynamicObject e ) {
		haxe.lang.DynamicObject drag_result = new haxe.lang.DynamicObject();
		// The parent object is sent as the origin; Gather_Hero_Battle_Array_On_Head_Map_Move
		// matches its position against the slot table.
		Reflect.setField(drag_result, "OrginHeroObj",((UnityEngine.Component) (((UnityEngine.Transform) (((UnityEngine.Component)this).gameObject.transform) ).parent) ).gameObject);
		Reflect.setField(drag_result, "EndPos",Reflect.field(e, "EndPos"));
		Reflect.setField(drag_result, "HeroId",HeroInfo.HeroId);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_drag_result", drag_result);
	}
	public virtual void on_button_click() {
		haxe.lang.DynamicObject insertMsgInfo519 = new haxe.lang.DynamicObject();
		haxe.lang.DynamicObject ClickInfo = new haxe.lang.DynamicObject();
		Reflect.setField(ClickInfo, "HeroId",HeroInfo.HeroId);
		Reflect.setField(ClickInfo, "HeroType",HeroInfo.HeroType);
		Reflect.setField(ClickInfo, "HeroName",HeroInfo.HeroName);
		Reflect.setField(insertMsgInfo519, "EventType","click");
		Reflect.setField(insertMsgInfo519, "EventNode",MsgType);
		// Evaluates to "UIGatherHeroBattleArray".
		Reflect.setField(insertMsgInfo519, "EventFrom",Boo.Lang.Runtime.RuntimeServices.op_Addition("UI", MsgFrom));
		Reflect.setField(insertMsgInfo519, "EventThingsName","GetHeroInfo");
		Reflect.setField(insertMsgInfo519, "EventParam",ClickInfo);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", insertMsgInfo519);
		NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_exchange_bg", IdInfo.get_id());
	}
	public virtual void Main() {
	}
}
