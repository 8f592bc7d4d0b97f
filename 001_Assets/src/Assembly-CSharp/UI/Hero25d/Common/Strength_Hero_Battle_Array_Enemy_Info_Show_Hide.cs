/*
 * Extends Enemy_Hero_Info_Show_Hide for the strength battle array: it fills and shows the enemy
 * info page when Strength_hero_battle_array_enemy_info_return arrives, and hides the page on
 * release.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Strength_Hero_Battle_Array_Enemy_Info_Show_Hide : Enemy_Hero_Info_Show_Hide {

    public virtual void Awake() {
        // The base class does its own setup first, before this observer is added.
        base.Awake();
        NotificationCenter.DefaultCenter().AddObserver(this, "Strength_hero_battle_array_enemy_info_return");
    }

    public virtual void Start() {
        init();
    }

    public virtual void Strength_hero_battle_array_enemy_info_return(Notification e) {        
        // e.data must be a DynamicObject, because the cast throws for any other type.
        set_page_info((DynamicObject)e.data);
        Strength_hero_battle_array_enemy_info_show();
    }

    public virtual void Strength_hero_battle_array_enemy_info_show() {    
        page_show( );        
    }

    public virtual void on_release () {        
        page_hide( );        
    }

}
