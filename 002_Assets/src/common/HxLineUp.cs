/*
 * A single shared instance drives the battle-array window. MenuOpen creates WIN_BattleArray with
 * this object as its logic, and UICreated answers with one Init snapshot built from
 * HxLineupControl and the hero table, followed by Show. event_in replies to GetHeroInfo, hands the
 * three move kinds to HxLineupControl.move with this as owner, and stores a new yell word. Once
 * the server accepts a move, HxLineupControl calls back LineupChanged, which resends the nine
 * places as Update. yellWords lives only in this object.
 */
using System;
using haxe.lang;

// The line-up (battle array, WIN_BattleArray): the main menu opens its window, which shows every hero and the
// lineup's nine places (Battle_Array_Set_Hero_Page); its moves go through HxLineupControl; a hero's info page.
public class HxLineUp : haxe.lang.HxObject
{
    public HxLineUp()
    {
        HxLineUp.__hx_ctor(this);
    }

    public HxLineUp(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxLineUp __temp_me1)
    {
        // Starting yellWords as an empty string means the first Init sends "" rather than null.
        __temp_me1.yellWords = "";
    }

    public static HxLineUp instance()
    {
        if ((HxLineUp.m_instance == null))
        {
            HxLineUp.m_instance = new HxLineUp();
        }

        return HxLineUp.m_instance;
    }

    public static HxLineUp m_instance;

    public object root;

    // The role's battle cry, as the window last changed it.
    public string yellWords;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BattleArray) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // {AllHeroInfo, HeroTableInfo, HeroTotalNum (the heroes there are), MaxEquipHeroNum, UserYellWords}, then Show.
    public virtual void UICreated(object Mark)
    {
        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "AllHeroInfo", HxLineupControl.instance().getAllHeroSample());
        global::Reflect.setField(init, "HeroTableInfo", HxLineupControl.instance().getLineUpHeroSample());
        // This counts the rows of the sh_hero table, not the player's own heroes, which
        // AllHeroInfo lists.
        global::Reflect.setField(init, "HeroTotalNum", ((global::Array) (global::Reflect.field(HxDataManager.instance().tables, "sh_hero")) ).length);
        global::Reflect.setField(init, "MaxEquipHeroNum", HxLineupControl.MAX_EQUIP);
        global::Reflect.setField(init, "UserYellWords", this.yellWords);
        this.eventOut(init, "Init");
        this.eventOut(null, "Show");
    }

    public virtual void event_in(object _v)
    {
        string thingsName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( thingsName == "GetHeroInfo" ))
        {
            // The reply reuses the thingsName GetHeroInfo, and HeroId is read as a string, the
            // prototype id.
            this.eventOut(HxLineupControl.instance().getHeroInfo(global::Std.@string(global::Reflect.field(param, "HeroId"))), "GetHeroInfo");
        }
        else if (( ( thingsName == "LeftToRight" ) || ( thingsName == "RightToRight" ) || ( thingsName == "RightToLeft" ) ))
        {
            // Passing this as owner is what makes HxLineupControl call LineupChanged after a
            // code-0 answer. Nothing on screen changes before the server replies.
            HxLineupControl.instance().move(thingsName, param, this);
        }
        else if (( thingsName == "Change_Yell_Words" ))
        {
            // The new yell word is only stored here and sent to no server. The window sees it
            // again in the next UICreated Init.
            this.yellWords = global::Std.@string(global::Reflect.field(param, "YellWord"));
        }
        else if (( thingsName == "Hide" ))
        {
            // Hide is simply echoed back, and select or lineup state is not reset.
            this.eventOut(null, "Hide");
        }
    }

    // The lineup moved: the places anew (Update).
    public virtual void LineupChanged()
    {
        this.eventOut(HxLineupControl.instance().getLineUpHeroSample(), "Update");
    }

    public virtual void eventOut(object param, string thingsName)
    {
        // All battle-array events share the sender HxBattleArray and the node Battle_Array.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxBattleArray", "Battle_Array", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
