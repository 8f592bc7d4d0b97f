/*
 * Specializes Hero_Info_Show_Hide for the pre-battle screen. When hero data arrives on
 * before_battle_prepare_hero_info_return, it fills the page through the inherited set_page_info
 * and then shows it. Releasing hides the page again.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_Hero_Info_Show_Hide : Hero_Info_Show_Hide
{
	public Before_Battle_Prepare_Hero_Info_Show_Hide()
	{
	}

	public override void Awake()
	{
		base.Awake();
		NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_prepare_hero_info_return");
		NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_prepare_hero_info_show");
	}

	public virtual void Start()
	{
		init();
	}

	public virtual void before_battle_prepare_hero_info_return(Notification e)
	{
		set_page_info((DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(DynamicObject)));
		before_battle_prepare_hero_info_show();
	}

	public virtual void before_battle_prepare_hero_info_show()
	{
		page_show();
	}

	/// <summary>
	/// Overrides the base release, so a release here only calls page_hide.
	/// </summary>
	public override void on_release()
	{
		page_hide();
	}
}
