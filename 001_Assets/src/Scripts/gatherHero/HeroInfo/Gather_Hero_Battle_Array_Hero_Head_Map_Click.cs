/*
 * On release, requests details of the hero shown in this head picture by posting a GetHeroInfo
 * click event with its id, name and type. set_head_map_info supplies the id and name; until it is
 * called, both are empty strings.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Gather_Hero_Battle_Array_Hero_Head_Map_Click : UnityEngine.MonoBehaviour {
	private string HeroId;
	private string HeroName;
	private string HeroType;
	private string MsgType;
	private string MsgFrom;
	public Gather_Hero_Battle_Array_Hero_Head_Map_Click()
	{
		HeroId = string.Empty;
		HeroName = string.Empty;
		// Never changed in this class, so every request carries HeroType "Enemy".
		HeroType = "Enemy";
		MsgType = "GatherHero";
		MsgFrom = "GatherHeroBattleArray";
	}
	public virtual void on_release()
	{
		haxe.lang.DynamicObject insertMsgInfo519 = new haxe.lang.DynamicObject();
		haxe.lang.DynamicObject ClickInfo = new haxe.lang.DynamicObject();
		Reflect.setField(ClickInfo, "HeroId",HeroId);
		Reflect.setField(ClickInfo, "HeroType",HeroType);
		Reflect.setField(ClickInfo, "HeroName",HeroName);
		Reflect.setField(insertMsgInfo519, "EventType","click");
		Reflect.setField(insertMsgInfo519, "EventNode",MsgType);
		// Evaluates to "UIGatherHeroBattleArray".
		Reflect.setField(insertMsgInfo519, "EventFrom",Boo.Lang.Runtime.RuntimeServices.op_Addition("UI", MsgFrom));
		Reflect.setField(insertMsgInfo519, "EventThingsName","GetHeroInfo");
		Reflect.setField(insertMsgInfo519, "EventParam",ClickInfo);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", insertMsgInfo519);
	}
	public virtual void set_head_map_info( string hero_id, string hero_name ) {
		HeroId = hero_id;
		HeroName = hero_name;
	}
	public virtual void Main() {
	}
}
