/*
 * Routes battle-array messages to more specific notifications by EventThingsName, and both
 * observed names use the same handler. Page init and Update forward only EventParam, while Show,
 * Hide and ErrorHandling forward the whole message. GetHeroInfo is split by HeroType, and names
 * not listed are dropped.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Gather_Hero_Battle_Array_On_Msg_Come : UnityEngine.MonoBehaviour {
	public Gather_Hero_Battle_Array_On_Msg_Come()
	{
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_battle_array_on_msg_come");
		// Registering the second name lets events arriving as on_HxGatherHeroBattleArray use the
		// same dispatch.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGatherHeroBattleArray");
	}
	public virtual void on_HxGatherHeroBattleArray(Notification e) { gather_hero_battle_array_on_msg_come(e); } //逻辑层 HxAgainstInfo 的消息
	public virtual void gather_hero_battle_array_on_msg_come( Notification e ) {
		// e.data must be a DynamicObject carrying EventThingsName and, for most cases, EventParam.
		haxe.lang.DynamicObject evtJsonObj = ((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(haxe.lang.DynamicObject))) );
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(evtJsonObj, "EventThingsName"), "HeroArrayPageInfoInit")) {
			NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_battle_array_on_receive_page_info", Reflect.field(evtJsonObj, "EventParam"));
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(evtJsonObj, "EventThingsName"), "Show") || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(evtJsonObj, "EventThingsName"), "Hide")) {
			NotificationCenter.DefaultCenter().PostNotification(this, "on_hx_gather_hero_battle_array_show_close", evtJsonObj);
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(evtJsonObj, "EventThingsName"), "ErrorHandling")) {
			// Error messages go to the system tip as the full event object.
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", evtJsonObj);
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(evtJsonObj, "EventThingsName"), "GetHeroInfo")) {
			// For hero info, EventParam must hold HeroType: "Me" goes to the info page's return
			// notification, "Enemy" goes to the enemy one, and any other value is dropped.
			haxe.lang.DynamicObject MsgParam = ((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(evtJsonObj, "EventParam"), typeof(haxe.lang.DynamicObject))) );
			string HeroType = ((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(MsgParam, "HeroType"), typeof(string))) );
			if (HeroType == "Me") {
				NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_battle_array_hero_info_return", Reflect.field(evtJsonObj, "EventParam"));
			} else if (HeroType == "Enemy") {
				NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_battle_array_enemy_info_return", Reflect.field(evtJsonObj, "EventParam"));
			}
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(evtJsonObj, "EventThingsName"), "Update")) {
			NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_battle_array_on_refresh_page_info", Reflect.field(evtJsonObj, "EventParam"));
		}
	}
	public virtual void Main() {
	}
}
