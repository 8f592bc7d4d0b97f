/*
 * Shows and hides the battle-array hero info page through the inherited Hero_Info_Show_Hide
 * methods, driven by notifications. Awake registers both observers and Start initialises the page.
 * A returned-info notification fills the page and then shows it, and release hides it.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Gather_Hero_Battle_Array_Hero_Info_Show_Hide : Hero_Info_Show_Hide {
	public Gather_Hero_Battle_Array_Hero_Info_Show_Hide()
	{
	}
	public override void Awake()
	{
		base.Awake();
		NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_battle_array_hero_info_return");
		NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_battle_array_hero_info_show");
	}
	public override void Start() {
		((Hero_Info_Show_Hide)this).init();
	}
	public override void gather_hero_battle_array_hero_info_return( Notification e ) {
		((Hero_Info_Show_Hide)this).set_page_info(((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(haxe.lang.DynamicObject))) ));
		gather_hero_battle_array_hero_info_show();
	}
	public override void gather_hero_battle_array_hero_info_show() {
		((Hero_Info_Show_Hide)this).page_show();
	}
	public override void on_release() {
		((Hero_Info_Show_Hide)this).page_hide();
	}
}
