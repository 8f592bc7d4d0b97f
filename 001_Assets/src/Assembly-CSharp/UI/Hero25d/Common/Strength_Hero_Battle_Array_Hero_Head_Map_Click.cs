/*
 * Clicking the enemy head posts a GetHeroInfo click event on main_on_event that carries the stored
 * hero id and name and the fixed type Enemy. If set_head_map_info has not run yet, the id and name
 * are sent as empty strings.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Strength_Hero_Battle_Array_Hero_Head_Map_Click : MonoBehaviour {

    private string HeroId;
    private string HeroName;
    private string HeroType;
    private string MsgType;
    private string MsgFrom;

    public Strength_Hero_Battle_Array_Hero_Head_Map_Click() {
        HeroId      = string.Empty;
        HeroName    = string.Empty;
        // Strength_Hero_Battle_Array_On_Msg_Come uses the Enemy type to send the answer to the
        // enemy info handler instead of the own-hero one.
        HeroType    = "Enemy";
        MsgType     = "StrengthHero";
        MsgFrom     = "StrengthHeroBattleArray";
    }

    //当点击的时候
    public virtual void on_release () {                
        var data                = new DynamicObject();
        var eventparam          = new DynamicObject();
        Reflect.setField(eventparam, "HeroId", HeroId);
        Reflect.setField(eventparam, "HeroType", HeroType);
        Reflect.setField(eventparam, "HeroName", HeroName);
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", MsgType);
        Reflect.setField(data, "EventFrom", "UI"+MsgFrom);
        Reflect.setField(data, "EventThingsName", "GetHeroInfo");
        Reflect.setField(data, "EventParam", eventparam);
        NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
    }

    /// <summary>
    /// Strength_Hero_Battle_Array_Set_Page_Info calls this each time it fills the page, so each
    /// click names the hero currently shown.
    /// </summary>
    public virtual void set_head_map_info(string hero_id,string hero_name) {        
        HeroId   = hero_id;
        HeroName = hero_name;
    }

}
