/*
 * Relays a hero head icon's drag and click to other UI parts through the default
 * NotificationCenter. Start reads the hero data from a Battle_Array_Hero_Info on the same object
 * and an id source from the parent, so both handlers need Start to have run first. A drag posts
 * on_drag_result with the parent object, end position and hero id; a click posts a GetHeroInfo
 * main_on_event and then before_battle_exchange_bg with the parent's id.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_Head_Map_Move_Send_Msg : MonoBehaviour
{
    public Battle_Array_Hero_Info HeroInfo;

    private Before_Battle_Prepare_bg_exchange_click IdInfo;

    private string MsgType;

    public Before_Battle_Prepare_Head_Map_Move_Send_Msg()
    {
        // The message type names the event node and, with a UI prefix, the event source.
        this.MsgType = "Battle_Array_Before_Battle_Prepare";
    }

    public virtual void Start()
    {
        this.HeroInfo = (Battle_Array_Hero_Info)this.gameObject.GetComponent("Battle_Array_Hero_Info");
        this.IdInfo = (Before_Battle_Prepare_bg_exchange_click)this.gameObject.transform.parent.GetComponent("Before_Battle_Prepare_bg_exchange_click");
    }

    public virtual void on_button_drag_over(DynamicObject e)
    {
        var EquipInfo = new DynamicObject();
        Reflect.setField(EquipInfo, "OrginHeroObj", this.gameObject.transform.parent.gameObject);
        // EndPos is copied unchanged from the incoming drag data.
        Reflect.setField(EquipInfo, "EndPos", Reflect.field(e, "EndPos"));
        Reflect.setField(EquipInfo, "HeroId", this.HeroInfo.HeroId);
        NotificationCenter.DefaultCenter().PostNotification(this, "on_drag_result", EquipInfo);
    }

    public virtual void on_button_click()
    {
        var equip = new DynamicObject();
        var _Params = new DynamicObject();
        Reflect.setField(_Params, "HeroId", this.HeroInfo.HeroId);
        Reflect.setField(_Params, "HeroName", this.HeroInfo.HeroName);
        Reflect.setField(_Params, "HeroType", this.HeroInfo.HeroType);
        Reflect.setField(equip, "EventType", "click");
        Reflect.setField(equip, "EventNode", this.MsgType);
        Reflect.setField(equip, "EventFrom", "UI" + this.MsgType);
        Reflect.setField(equip, "EventThingsName", "GetHeroInfo");
        Reflect.setField(equip, "EventParam", _Params);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", equip);
        NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_exchange_bg", this.IdInfo.get_id());
    }

    public virtual void Main()
    {
    }
}
