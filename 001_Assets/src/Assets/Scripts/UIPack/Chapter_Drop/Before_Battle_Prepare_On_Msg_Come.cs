/*
 * Routes incoming pre-battle messages into narrower notifications by their EventThingsName. Both
 * registered names run the same routing. Before_Battle_Prepare_PageInfoInit and Update forward
 * only EventParam. Show and Hide forward the whole item, ErrorHandling goes to the system tip, and
 * GetHeroInfo is split by HeroType. Unmatched names are dropped silently.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_On_Msg_Come : MonoBehaviour
{
	public Before_Battle_Prepare_On_Msg_Come()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_prepare_on_msg_come");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBeforeBattlePrepare");
	}

	public virtual void on_HxBeforeBattlePrepare(Notification e) { before_battle_prepare_on_msg_come(e); } //逻辑层 HxAgainstInfo 的消息

	public virtual void before_battle_prepare_on_msg_come(Notification e)
	{
		// The payload must coerce to a DynamicObject; for GetHeroInfo, its EventParam must also
		// carry a HeroType field.
		DynamicObject item = (DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(DynamicObject));
		object dyn = (object)Reflect.field(item, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "Before_Battle_Prepare_PageInfoInit"))
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_prepare_on_receive_page_info", Reflect.field(item, "EventParam"));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "Show") || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "Hide"))
		{
			// Before_Battle_Prepare_Show_Hide reads EventThingsName itself, so it is sent the full
			// item rather than EventParam.
			NotificationCenter.DefaultCenter().PostNotification(this, "on_hx_before_battle_prepare_show_close", item);
		}
		else
		{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "ErrorHandling"))
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", item);
		}
		else
		{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "GetHeroInfo"))
		{
			DynamicObject param = (DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(item, "EventParam"), typeof(DynamicObject));
			string heroType = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(param, "HeroType"), typeof(string));
			// Me goes to before_battle_prepare_hero_info_return, which
			// Before_Battle_Prepare_Hero_Info_Show_Hide handles. Enemy goes to
			// before_battle_prepare_enemy_info_return. Any other value posts nothing.
			if (heroType == "Me")
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_prepare_hero_info_return", param);
			}
			else
			{
			if (heroType == "Enemy")
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_prepare_enemy_info_return", param);
			}
			}
		}
		else
		{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "Update"))
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_prepare_on_refresh_page_info", Reflect.field(item, "EventParam"));
		}
		}
		}
		}
	}

	public virtual void Main()
	{
	}
}
