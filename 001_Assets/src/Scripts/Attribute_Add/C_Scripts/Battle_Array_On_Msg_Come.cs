/*
 * Routes messages from the logic layer to page-level notifications by their EventThingsName, and
 * both subscribed names end in the same handler. "Init", "Update", "ErrorHandling" and
 * "GetHeroInfo" forward only EventParam, "Show" and "Hide" forward the whole message, and any
 * other name is dropped.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Battle_Array_On_Msg_Come : MonoBehaviour
{
	public Battle_Array_On_Msg_Come ()
	{
	}
	
	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"battle_array_on_msg_come");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxBattleArray");
	}
	
	public virtual void on_HxBattleArray (Notification e) { battle_array_on_msg_come(e); } //逻辑层 HxLineUp 的消息
	
	public virtual void battle_array_on_msg_come (Notification e)
	{
		
		// The "GetHeroInfo" answer becomes "battle_array_on_hero_info_return", which
		// Battle_Array_Hero_Info_Show_Hide uses to fill its page.
		DynamicObject info = (DynamicObject)e.data;
		
		object EventThingsName = Reflect.field(info, "EventThingsName");
		
		if(RuntimeServices.EqualityOperator(EventThingsName, "Init"))
			NotificationCenter.DefaultCenter().PostNotification(this,"battle_array_on_receive_page_info",Reflect.field(info, "EventParam"));
		else 
			if(RuntimeServices.EqualityOperator(EventThingsName, "Show") || RuntimeServices.EqualityOperator(EventThingsName, "Hide"))
		{
			
			NotificationCenter.DefaultCenter().PostNotification(this,"on_HxBattleArrayShowClose",info);
		
		}
		else if(RuntimeServices.EqualityOperator(EventThingsName, "Update"))
			NotificationCenter.DefaultCenter().PostNotification(this,"battle_array_on_receive_equip_hero_info",Reflect.field(info, "EventParam"));
		else if(RuntimeServices.EqualityOperator(EventThingsName, "ErrorHandling"))
			NotificationCenter.DefaultCenter().PostNotification(this,"system_tip_show_text",Reflect.field(info, "EventParam"));
		else if(RuntimeServices.EqualityOperator(EventThingsName, "GetHeroInfo"))
			NotificationCenter.DefaultCenter().PostNotification(this,"battle_array_on_hero_info_return",Reflect.field(info, "EventParam"));
		
	}
	
	public virtual void Main ()
	{
	}
}
