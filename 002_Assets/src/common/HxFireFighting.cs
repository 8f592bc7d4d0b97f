using System;
using haxe.lang;

// Fire fighting (the arena, window 6): the main menu opens it. The game server holds the player's info, the top
// three and the fight list (0601; receiving the own purse, 0605, answers them anew with the purse), the fight
// reports (0602); a challenge (0603, not in the cool-down) and a report watched (0604) answer a battle that the
// fight plays once the window has closed. The cool-down runs on the window each second, and on the left info box.
public class HxFireFighting : haxe.lang.HxObject
{
    public HxFireFighting()
    {
        HxFireFighting.__hx_ctor(this);
    }

    public HxFireFighting(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxFireFighting __temp_me1)
    {
    }

    public static HxFireFighting instance()
    {
        if ((HxFireFighting.m_instance == null))
        {
            HxFireFighting.m_instance = new HxFireFighting();
        }

        return HxFireFighting.m_instance;
    }

    public static HxFireFighting m_instance;

    public object root;

    // Seconds of the challenge's cool-down left.
    public int cool;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_FireFighting) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxFireFightingShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_FIRE_INFO, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIFireFightingExplain"))
        {
            this.eventOut("HxFireFightingExplainShowClose", ( (global::haxe.lang.Runtime.eq(name, "Explain")) ? ("Show") : ("Hide") ), null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Fight"))
        {
            HxMessageManager.send(HxMessageCode.D_FIRE_INFO, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "FightReport"))
        {
            HxMessageManager.send(HxMessageCode.D_FIRE_REPORT, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Receive"))
        {
            HxMessageManager.send(HxMessageCode.U_FIRE_RECEIVE, "{}");
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Dekaron") && ( this.cool > 0 ) ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(601), null);
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Dekaron") || global::haxe.lang.Runtime.eq(name, "View") ))
        {
            object data = new haxe.lang.DynamicObject();
            global::Reflect.setField(data, ( (global::haxe.lang.Runtime.eq(name, "View")) ? ("url") : ("id") ), param);
            HxMessageManager.send(( (global::haxe.lang.Runtime.eq(name, "View")) ? (HxMessageCode.D_FIRE_VIEW) : (HxMessageCode.U_FIRE_DEKARON) ), global::haxe.Json.stringify(data));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.close();
        }
    }

    // The answer of 0601 and 0605 (content: {FightForce, CurrentRank, HighestRank, GesteTimes, CoolingTime (seconds),
    // Rank3, List: [{PlayerId, Gang, Camp, Rank, Copper, Level, FightForce, ...}], purse after receiving}): the
    // player's info with the top three, and the fight list; the player's own row is yellow, a stronger one red.
    public virtual void D_Info(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object c = global::Reflect.field(_v, "content");
        if (global::Reflect.hasField(c, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(c, "purse"));
        }

        this.cool = global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "CoolingTime"));
        HxMainPromptBean.instance().fireFightingTime = ( this.cool * 1000 );
        global::Reflect.setField(c, "CoolingTime", this.time());
        this.color(global::Reflect.field(c, "Rank3"), c);
        this.color(global::Reflect.field(c, "List"), c);
        this.eventOut("PlayerInit_info", "Init", c);
        this.eventOut("FightInit_info", "Init", global::Reflect.field(c, "List"));
        HxTimer.Register(this);
    }

    public virtual void color(object list, object me)
    {
        global::Array rows = ((global::Array) (list) );
        for (int i = 0; i < rows.length; i++)
        {
            int force = global::haxe.lang.Runtime.toInt(global::Reflect.field(rows[i], "FightForce"));
            bool mine = global::haxe.lang.Runtime.eq(global::Std.@string(global::Reflect.field(rows[i], "PlayerId")), HxRoleUser.instance().userId);
            global::Reflect.setField(rows[i], "ShowColor", ( (mine) ? ("Yellow") : (( (( force > global::haxe.lang.Runtime.toInt(global::Reflect.field(me, "FightForce")) )) ? ("Red") : ("White") )) ));
        }
    }

    // The answer of 0602 (content: [{Url, Time (seconds), Report}]): the report list.
    public virtual void D_Report(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.eventOut("ReportInit_info", "Init", global::Reflect.field(_v, "content"));
        }
    }

    // The answer of 0603 and 0604 (content: a battle): the window closes and the fight plays it.
    public virtual void D_Fight(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.close();
            HxFighter.instance().Fight(global::Reflect.field(_v, "content"));
        }
    }

    public virtual void close()
    {
        HxTimer.Release(this);
        this.eventOut("HxFireFightingShowClose", "Hide", null);
    }

    public virtual void TimeRunning(int _time)
    {
        if (( this.cool > 0 ))
        {
            this.cool = global::System.Math.Max(0, ( this.cool - ( _time / 1000 ) ));
            this.eventOut("RefreshTime_info", "Refresh", this.time());
        }
    }

    public virtual string time()
    {
        return string.Format("{0:00}:{1:00}:{2:00}", ( this.cool / 3600 ), ( ( this.cool / 60 ) % 60 ), ( this.cool % 60 ));
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "FireFighting", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
