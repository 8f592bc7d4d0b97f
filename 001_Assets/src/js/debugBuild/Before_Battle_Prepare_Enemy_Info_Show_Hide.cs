/*
 * Fills and shows the enemy info page before battle when a before_battle_prepare_enemy_info_return
 * notification arrives, and hides the page on release.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Before_Battle_Prepare_Enemy_Info_Show_Hide : Enemy_Hero_Info_Show_Hide
{
    public override void Awake()
    {
        base.Awake();
        NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_prepare_enemy_info_return");
    }

    public override void Start()
    {
        this.init();
    }

    public override void before_battle_prepare_enemy_info_return(Notification e)
    {
        // The notification data must coerce to a DynamicObject, and it is stored before page_show
        // so the page is shown with the new data.
        this.set_page_info((DynamicObject)RuntimeServices.Coerce(e.data, typeof(DynamicObject)));
        this.before_battle_prepare_enemy_info_show();
    }

    public override void before_battle_prepare_enemy_info_show()
    {
        this.page_show();
    }

    public override void on_release()
    {
        this.page_hide();
    }
}
