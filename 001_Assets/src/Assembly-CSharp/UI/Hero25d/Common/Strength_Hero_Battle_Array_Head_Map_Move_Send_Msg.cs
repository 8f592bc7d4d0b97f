/*
 * Sits on a hero head in the battle array and turns gestures into notifications. A finished drag
 * posts on_drag_result with the drop point, the head's parent and the hero id. A click posts a
 * GetHeroInfo request on main_on_event, followed by the slot id on before_battle_exchange_bg.
 * HeroInfo and IdInfo are looked up in Start, so neither handler works before Start has run.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Strength_Hero_Battle_Array_Head_Map_Move_Send_Msg : MonoBehaviour {

    public Battle_Array_Hero_Info HeroInfo;
    private string MsgType;
    private string MsgFrom;
    /// <summary>
    /// Component on the parent slot; it supplies the id sent with clicks.
    /// </summary>
    private Before_Battle_Prepare_bg_exchange_click IdInfo;

    public Strength_Hero_Battle_Array_Head_Map_Move_Send_Msg()
    {
        MsgType = "StrengthHero";
        MsgFrom = "StrengthHeroBattleArray";
    }

    public virtual void Start() {
        // Replaces any HeroInfo assigned in the inspector with the component on this object.
        HeroInfo        = (Battle_Array_Hero_Info)gameObject.GetComponent("Battle_Array_Hero_Info");
        IdInfo          = (Before_Battle_Prepare_bg_exchange_click)transform.parent.GetComponent("Before_Battle_Prepare_bg_exchange_click");
    }

    public virtual void on_button_drag_over(DynamicObject e) {        
        var data                = new DynamicObject();
        // The parent is sent because Strength_Hero_Battle_Array_On_Head_Map_Move compares its
        // position with the slot positions to find the slot the drag came from.
        Reflect.setField(data, "OrginHeroObj", gameObject.transform.parent.gameObject);
        // EndPos is copied straight from the drag event; the receiver casts it to Vector3.
        Reflect.setField(data, "EndPos", Reflect.field(e, "EndPos"));
        Reflect.setField(data, "HeroId", HeroInfo.HeroId);
        NotificationCenter.DefaultCenter().PostNotification(this,"on_drag_result",data);
    }

    public virtual void on_button_click() {
        var data                = new DynamicObject();
        var eventparam          = new DynamicObject();
        Reflect.setField(eventparam, "HeroId", HeroInfo.HeroId);
        Reflect.setField(eventparam, "HeroType", HeroInfo.HeroType);
        Reflect.setField(eventparam, "HeroName", HeroInfo.HeroName);
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", MsgType);
        Reflect.setField(data, "EventFrom", "UI"+MsgFrom);
        Reflect.setField(data, "EventThingsName", "GetHeroInfo");
        Reflect.setField(data, "EventParam", eventparam);
        NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
        // The slot id is posted after the info request, through a separate channel.
        NotificationCenter.DefaultCenter().PostNotification(this,"before_battle_exchange_bg",IdInfo.get_id());
    }
}
