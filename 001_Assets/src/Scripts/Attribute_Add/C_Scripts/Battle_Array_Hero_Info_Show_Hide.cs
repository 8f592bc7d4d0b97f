/*
 * Runs the hero details panel for the lineup page: it shows on "battle_array_hero_info_show",
 * fills itself from the "battle_array_on_hero_info_return" data and hides when released. Start
 * only calls init, without the base Start.
 */
using System;
using UnityEngine;
using Boo.Lang;
using haxe.lang;

[Serializable]
public class Battle_Array_Hero_Info_Show_Hide : Hero_Info_Show_Hide
{
	public Battle_Array_Hero_Info_Show_Hide ()
	{
	}

	public override void Awake ()
	{
		base.Awake();
		
		NotificationCenter.DefaultCenter().AddObserver(this, "battle_array_on_hero_info_return");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "battle_array_hero_info_show");
	}
	
	public override void Start ()
	{
		init();
	}
	
	public override void battle_array_hero_info_show ()
	{
		page_show();
	}
	
	public override void battle_array_on_hero_info_return (Notification e)
	{
		set_page_info((DynamicObject)e.data);
	}
	
	public override void on_release ()
	{
		page_hide();
	}
}
