/*
 * Routes incoming strength battle array messages by EventThingsName. Init and Update pass
 * EventParam on to the page info component. Show, Hide and StrengthFightTip pass the whole record
 * on. GetHeroInfo is split by HeroType into own-hero and enemy info returns. The two observed
 * channels share one handler, and names not listed here are ignored.
 */
using UnityEngine;

[System.Serializable]
public class Strength_Hero_Battle_Array_On_Msg_Come : MonoBehaviour {

    public Strength_Hero_Battle_Array_On_Msg_Come()    {}

    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "Strength_hero_battle_array_on_msg_come");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxStrengthHeroBattleArray");
    }

    /// <summary>
    /// Lets messages on either channel reach the same handler.
    /// </summary>
    public virtual void on_HxStrengthHeroBattleArray(Notification e) { Strength_hero_battle_array_on_msg_come(e); } //逻辑层 HxAgainstInfo 的消息

    public virtual void Strength_hero_battle_array_on_msg_come( Notification e) {   
        var data = Reflect.field(e.data, "EventThingsName");
        if( object.Equals(data, "Init")) {
            NotificationCenter.DefaultCenter().PostNotification(this, "Strength_hero_battle_array_on_receive_page_info", Reflect.field(e.data, "EventParam"));
        } else if ( object.Equals(data, "Show") || object.Equals(data, "Hide")) {
            NotificationCenter.DefaultCenter().PostNotification(this, "on_hx_Strength_hero_battle_array_show_close", e.data);
        } else if( object.Equals(data, "StrengthFightTip")) { 
            // Posts under the name the tip component observes, which calls its
            // on_StrengthHero_Tip_Show_Hide with the full record.
            NotificationCenter.DefaultCenter().PostNotification(this, "on_StrengthHero_Tip_Show_Hide", e.data);
        } else if(object.Equals(data, "GetHeroInfo")) {
            // HeroType must be a string or null; any value other than Me or Enemy, including null,
            // posts nothing.
            var typename = (string)Reflect.field(Reflect.field(e.data, "EventParam"), "HeroType");
            if(typename == "Me") {
               NotificationCenter.DefaultCenter().PostNotification(this, "Strength_hero_battle_array_hero_info_return", Reflect.field(e.data, "EventParam"));
            } else if(typename == "Enemy") {
               NotificationCenter.DefaultCenter().PostNotification(this, "Strength_hero_battle_array_enemy_info_return", Reflect.field(e.data, "EventParam"));
            }                        
        } else if (object.Equals(data, "Update")) {        
            NotificationCenter.DefaultCenter().PostNotification(this, "Strength_hero_battle_array_on_refresh_page_info", Reflect.field(e.data, "EventParam"));
        }
    }

}
