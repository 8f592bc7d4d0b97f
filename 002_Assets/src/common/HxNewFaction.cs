using System;
using haxe.lang;

// The war camps (1 the navy, 2 the pirates): the main menu's camp button opens the choice of a camp (window 20) for a
// role without one, else the camp war (window 18). A camp chosen (Choose 1 or 2) is joined by the sure button
// (Choose -1; 1801; none chosen: a tip), and the choice closes. The camp war's info (1802: each camp's top three of
// the low and the high levels, the rewards of all and of the person) gives the rank names and the reward pages;
// AttAdd attacks (1803: a battle, played in the fight when the box is ticked, else its result as a tip); Quit (the
// close button asks first) quits (1804).
public class HxNewFaction : haxe.lang.HxObject
{
    public HxNewFaction()
    {
        HxNewFaction.__hx_ctor(this);
    }

    public HxNewFaction(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxNewFaction __temp_me1)
    {
    }

    public static HxNewFaction instance()
    {
        if ((HxNewFaction.m_instance == null))
        {
            HxNewFaction.m_instance = new HxNewFaction();
        }

        return HxNewFaction.m_instance;
    }

    public static HxNewFaction m_instance;

    public object root;

    // The camp chosen in the choice window (0: none yet).
    public int chosen;

    // The camp war's info (1802), the level of each camp's rank shown and whether a fight is watched.
    public object info;

    public string heroic = "Low";

    public string justice = "Low";

    public bool watch;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (( (( HxRoleUser.instance().camp == 0 )) ? (HxWinIds.WIN_SelectWarCamp) : (HxWinIds.WIN_WarCamp) )) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(Mark, "WinId", 1570215671, true), HxWinIds.WIN_SelectWarCamp))
        {
            this.chosen = 0;
            this.eventOut("HxSelectWarCampShowClose", "Show", null);
        }
        else
        {
            this.watch = false;
            this.eventOut("HxWarCampShowClose", "Show", null);
            HxMessageManager.send(HxMessageCode.D_WAR_CAMP, "{}");
        }
    }

    public virtual void event_in(object _v)
    {
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "SelectWarCamp"))
        {
            if (( name == "Hide" ))
            {
                this.eventOut("HxSelectWarCampShowClose", "Hide", null);
            }
            else if (( global::haxe.lang.Runtime.toInt(param) > 0 ))
            {
                this.chosen = global::haxe.lang.Runtime.toInt(param);
            }
            else if (( this.chosen == 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(1801), null);
            }
            else
            {
                HxMessageManager.send(HxMessageCode.U_CHOOSE_CAMP, ( ( "{\"camp\":" + this.chosen ) + "}" ));
            }
        }
        else if (( name == "WatchHero" ))
        {
            this.eventOut("HxGameContainerAccept", name, param);
        }
        else if (name.EndsWith("Lv"))
        {
            string lv = ( (name.Contains("High")) ? ("High") : ("Low") );
            if (name.StartsWith("Heroic"))
            {
                this.heroic = lv;
            }
            else
            {
                this.justice = lv;
            }

            this.rank();
        }
        else if (( ( name == "All" ) || ( name == "Person" ) ))
        {
            this.eventOut("HxWarCampAccept", "Reward", global::Reflect.field(this.info, name));
        }
        else if (( name == "FightScene" ))
        {
            this.watch = global::haxe.lang.Runtime.toBool(param);
        }
        else if (( name == "AttAdd" ))
        {
            HxMessageManager.send(HxMessageCode.U_WAR_CAMP_ATTACK, "{}");
        }
        else if (( name == "Quit" ))
        {
            HxMessageManager.send(HxMessageCode.U_WAR_CAMP_QUIT, "{}");
        }
    }

    // The answer of 1801: the chosen camp is the role's (the top info shows it); the choice closes.
    public virtual void D_Choose(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            HxRoleUser.instance().camp = this.chosen;
            HxRoleUser.instance().refreshTopInfo();
            this.eventOut("HxSelectWarCampShowClose", "Hide", null);
        }
    }

    // The answer of 1802 (content: {Heroic: {Low, High}, Justice: {Low, High} (ranks: [{Name}]), All, Person (rewards: [{Head: {X, Y}}])}).
    public virtual void D_Info(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.info = global::Reflect.field(_v, "content");
            this.heroic = "Low";
            this.justice = "Low";
            this.rank();
            this.eventOut("HxWarCampAccept", "Reward", global::Reflect.field(this.info, "All"));
        }
    }

    public virtual void rank()
    {
        object r = new haxe.lang.DynamicObject();
        global::Reflect.setField(r, "HeroicRank", global::Reflect.field(global::Reflect.field(this.info, "Heroic"), this.heroic));
        global::Reflect.setField(r, "JusticeRank", global::Reflect.field(global::Reflect.field(this.info, "Justice"), this.justice));
        this.eventOut("HxWarCampAccept", "Rank", r);
    }

    // The answer of 1803 (content: a battle): watched, the window closes and the fight plays it; else its result as a tip.
    public virtual void D_Fight(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object battle = global::Reflect.field(_v, "content");
        if (this.watch)
        {
            this.eventOut("HxWarCampShowClose", "Hide", null);
            HxFighter.instance().Fight(battle);
        }
        else
        {
            HxMessageManager.Notice(HxTEXT.OneString(( (global::haxe.lang.Runtime.toBool(global::Reflect.field(battle, "win"))) ? (1802) : (1803) )), null);
        }
    }

    // The answer of 1804: out of the fight, the window closes.
    public virtual void D_Quit(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.eventOut("HxWarCampShowClose", "Hide", null);
        }
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "WarCamp", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
