/*
 * Turns the head button's SendMessage calls on the same GameObject into page-wide notifications. A
 * drop becomes "on_drag_result", carrying the button's parent object, the drop point and the hero
 * id, which Battle_Array_On_Head_Map_Move handles. A click asks for the hero's details through
 * "main_on_event" with "GetHeroInfo" and then posts "battle_array_hero_info_show".
 */
using System;
using UnityEngine;
using Boo.Lang;
using haxe.lang;

[Serializable]
public class Battle_Array_Head_Map_Move_Send_Msg : MonoBehaviour
{
	public Battle_Array_Hero_Info HeroInfo;
	public Battle_Array_Head_Map_Move_Send_Msg ()
	{
	}

	public virtual void Start ()
	{
		
		HeroInfo = (Battle_Array_Hero_Info)(this.gameObject.GetComponent("Battle_Array_Hero_Info"));		
	}
	
	public virtual void on_button_drag_over (DynamicObject e)
	{
		
		DynamicObject DragResult = new DynamicObject();
	
		// The parent is sent, not this object, because the receiver matches its position against
		// the slot positions.
		Reflect.setField(DragResult, "OrginHeroObj", this.gameObject.transform.parent.gameObject);
		
		Reflect.setField(DragResult, "EndPos", Reflect.field(e, "EndPos"));
		
		Reflect.setField(DragResult, "HeroId", HeroInfo.HeroId);
		
		NotificationCenter.DefaultCenter().PostNotification(this, "on_drag_result", DragResult);
	}
	
	public virtual void on_button_click ()
	{
		
		DynamicObject EventData = new DynamicObject();
		DynamicObject EventParam = new DynamicObject();
		
		Reflect.setField(EventParam,"HeroId",HeroInfo.HeroId);
		
		
		Reflect.setField(EventData,"EventType","click");
		
		Reflect.setField(EventData,"EventNode","Battle_Array");
		
		Reflect.setField(EventData,"EventFrom","UIBattle_Array");
		
		Reflect.setField(EventData,"EventThingsName","GetHeroInfo");
		
		Reflect.setField(EventData,"EventParam",EventParam);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",EventData);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"battle_array_hero_info_show",null);
		
	}
	
	public virtual void Main ()
	{
	}
}
