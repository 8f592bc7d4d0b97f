using System;
using haxe.lang;

// What the screens that talk to servers of their own (the cross-server war) and the task reward page tell the logic
// (EventNode ManageUI): a panel over the main scene opens or closes (the main scene's camera goes to the panel's
// background or back to the main scene), the purse of an answer, goods gained ({Reward: [{protoId, amount}], Type}: to
// the bag, with a tip), a fight to play ({Own, Mark, Report: a battle as HxFighter plays it}; Own.FightEnd(Mark, 1)
// when it closes back to the panel, 0 when another window opens from it).
public class HxManageUI : haxe.lang.HxObject
{
    public HxManageUI()
    {
        HxManageUI.__hx_ctor(this);
    }

    public HxManageUI(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxManageUI __temp_me1)
    {
    }

    public static HxManageUI instance()
    {
        if ((HxManageUI.m_instance == null))
        {
            HxManageUI.m_instance = new HxManageUI();
        }

        return HxManageUI.m_instance;
    }

    public static HxManageUI m_instance;

    // The fight being played for a screen: {Own, Mark, Report}.
    public object fight;

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "OpenPanel"))
        {
            HxMainMenu.instance().cameraCloseOrOpen("NotFullBgScene");
        }
        else if (global::haxe.lang.Runtime.eq(name, "ClosePanel"))
        {
            HxMainMenu.instance().cameraCloseOrOpen("SHmain");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Purse"))
        {
            HxRoleUser.instance().refreshPurse(param);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Reward"))
        {
            global::Array goods = ((global::Array) (global::Reflect.field(param, "Reward")) );
            HxBagControl.instance().gainTip(goods);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Fight"))
        {
            this.fight = param;
            HxFighter.instance().Fight(global::Reflect.field(param, "Report"));
        }
    }

    // The fight closed (HxFighter.close): back to the panel that played it, or another window opens from the fight.
    public virtual void fightEnd(bool windowOpens)
    {
        if (( this.fight == null ))
        {
            return ;
        }

        object f = this.fight;
        this.fight = null;
        global::haxe.lang.Runtime.callField(global::Reflect.field(f, "Own"), "FightEnd", global::haxe.lang.FieldLookup.hash("FightEnd"), new global::Array<object>(new object[]{global::Reflect.field(f, "Mark"), ( (windowOpens) ? (0) : (1) )}));
    }
}
