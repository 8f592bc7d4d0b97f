using System;
using haxe.lang;

// The escort (海上运输): the guild page's sixth tab (EventNode TongPanel, EventFrom UIGangEscort) shows the cargo ship from the
// game server (6202): its status (State: why it is not sailing, or empty), the info list and the time left; Enter shows the
// tip whose sure joins (6203): the guild page closes and the escort opens (window 62, view ChargeDart, EventNode GangEscort):
// the identity and its points, the players' and guilds' lists, the ranking, the time left and the cool-down; repairing or
// damaging the ship (6204), attacking a player of the list (6205: the fight, while the boats step aside), clearing the
// cool-down for gold (6206); closing goes back to the main scene. When the time is up the accounts (6801, window 68, view
// ChargeDartAccounts, EventNode GangEscortEnd) open: the guilds' and players' ranking and the reward, whose confirm takes it
// doubled for gold (6802).
public class HxGangEscort : haxe.lang.HxObject
{
    public HxGangEscort()
    {
        HxGangEscort.__hx_ctor(this);
    }

    public HxGangEscort(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGangEscort __temp_me1)
    {
    }

    public static HxGangEscort instance()
    {
        if ((HxGangEscort.m_instance == null))
        {
            HxGangEscort.m_instance = new HxGangEscort();
        }

        return HxGangEscort.m_instance;
    }

    public static HxGangEscort m_instance;

    public object root;

    // The ship {State, escortName, masterName, strength, carType, curLasting, totalLasting, escortStatue, news, tip, remain (s),
    // identify (1 protecting, else robbing), repPoint, dumPoint, oneCost, cool (s), clearCost, players, gangs, ranking},
    // whether the escort's window is open, and the accounts {gangRank, userRank, gangObj, userObj, rewardTip, cost}.
    public object info;

    public bool inEscort;

    public object account;

    public virtual void event_in(object _v)
    {
        string name = global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "GangEscortEnd"))
        {
            if (( name == "Double" ))
            {
                if (( HxRoleUser.instance().getgold() < this.num(this.account, "cost") ))
                {
                    HxMessageManager.Notice(HxTEXT.OneString(130), null);
                    return ;
                }

                HxMessageManager.send(HxMessageCode.U_ESCORT_DOUBLE, "{}");
            }
            else if (( name == "Hide" ))
            {
                this.eventOut("HxChargeDartAccountShowClose", "GangEscortEnd", "Hide", null);
            }

            return ;
        }

        if (( name == "Show" ))
        {
            this.eventOut("HxGangEscort", "TongPanel", "Show", null);
            HxMessageManager.send(HxMessageCode.D_ESCORT_INFO, "{}");
        }
        else if (( this.info == null ))
        {
            return ;
        }
        else if (( name == "Join" ))
        {
            if (( global::Std.@string(global::Reflect.field(this.info, "State")) != "" ))
            {
                HxMessageManager.Notice(( "<s:0.042><c:ffff00>" + global::Std.@string(global::Reflect.field(this.info, "State")) ), null);
                return ;
            }

            this.eventOut("HxGangEscort", "TongPanel", "TipsShow", global::Reflect.field(this.info, "tip"));
        }
        else if (( name == "JoinCar" ))
        {
            HxMessageManager.send(HxMessageCode.U_ESCORT_JOIN, "{}");
        }
        else if (( name == "Hide" ))
        {
            this.leave();
        }
        else if (( ( name == "PlayerList" ) || ( name == "GangList" ) ))
        {
            this.initOut(name, global::Reflect.field(this.info, ( (( name == "PlayerList" )) ? ("players") : ("gangs") )));
        }
        else if (( name == "HitCar" ))
        {
            if (( this.num(this.info, ( (( this.num(this.info, "identify") == 1 )) ? ("repPoint") : ("dumPoint") )) < this.num(this.info, "oneCost") ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(6202), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_ESCORT_HIT, "{}");
        }
        else if (( name == "Fight" ))
        {
            if (( this.num(this.info, "cool") > 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(6203), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_ESCORT_FIGHT, global::haxe.Json.stringify(HxGangPanel.obj("id", param)));
        }
        else if (( name == "Clearup" ))
        {
            if (( HxRoleUser.instance().getgold() < this.num(this.info, "clearCost") ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(130), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_ESCORT_CLEAR, "{}");
        }
    }

    // The escort's window closes, back to the main scene.
    public virtual void leave()
    {
        this.inEscort = false;
        this.eventOut("HxGangEscortShowHide", "GangEscort", "Hide", null);
    }

    public virtual void UICreated(object Mark)
    {
        int win = global::haxe.lang.Runtime.toInt(global::Reflect.field(Mark, "WinId"));
        if (( win == HxWinIds.WIN_ChargeDart ))
        {
            this.inEscort = true;
            this.eventOut("HxGangEscortShowHide", "GangEscort", "Show", null);
            this.initOut("Init", this.info);
            this.initOut("PlayerList", global::Reflect.field(this.info, "players"));
            this.initOut("Ranking", global::Reflect.field(this.info, "ranking"));
            this.TimeRunning(0);
        }
        else if (( win == HxWinIds.WIN_EscortCarEnd ))
        {
            this.eventOut("HxChargeDartAccount_Init", "GangEscortEnd", "Init", this.account);
            this.eventOut("HxChargeDartAccountShowClose", "GangEscortEnd", "Show", null);
        }
    }

    // The answers: the ship (6202: the guild page's tab), joined (6203: the guild page closes, the escort opens), repaired or damaged (6204), an
    // attack (6205: its fight), the cool-down cleared (6206), the accounts (6801), the reward doubled (6802).
    public virtual void D_Answer(object code, object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ESCORT_INFO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_JOIN) ))
        {
            this.info = content;
            HxTimer.Register(this);
            if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_JOIN))
            {
                this.eventOut("HxTongPanel", "TongPanel", "Hide", null);
                HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_ChargeDart) )})), default(haxe.lang.Null<bool>));
                return ;
            }

            this.eventOut("HxGangEscort", "TongPanel", "EscortInit", this.info);
            this.eventOut("HxGangEscort", "TongPanel", "EscortList", global::Reflect.field(this.info, "news"));
            this.TimeRunning(0);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_HIT))
        {
            string[] keys = new string[]{"curLasting", "repPoint", "dumPoint", "escortStatue"};
            for (int i = 0; i < keys.Length; i++)
            {
                global::Reflect.setField(this.info, keys[i], global::Reflect.field(content, keys[i]));
            }

            this.initOut("Init", this.info);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_FIGHT))
        {
            global::Reflect.setField(this.info, "cool", global::Reflect.field(content, "cool"));
            this.eventOut("Fight_page", "GangEscort", "Fight", null);
            HxFighter.instance().Fight(global::Reflect.field(content, "battle"));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_CLEAR))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
            global::Reflect.setField(this.info, "cool", 0);
            this.initOut("Clearup", null);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ESCORT_ACCOUNT))
        {
            this.account = content;
            HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_EscortCarEnd) )})), default(haxe.lang.Null<bool>));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_DOUBLE))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
            HxMessageManager.Notice(HxTEXT.OneString(6801), null);
        }
    }

    // Each second the time left and the cool-down count down; once the ship has arrived the escort closes and its accounts open.
    public virtual void TimeRunning(int ms)
    {
        int remain = System.Math.Max(0, ( this.num(this.info, "remain") - ( ms / 1000 ) ));
        global::Reflect.setField(this.info, "remain", remain);
        global::Reflect.setField(this.info, "cool", System.Math.Max(0, ( this.num(this.info, "cool") - ( ms / 1000 ) )));
        this.eventOut("HxGangEscort", "TongPanel", "Countdown", HxGangEscort.clock(remain));
        if (this.inEscort)
        {
            this.initOut("Countdown", HxGangEscort.clock(remain));
            this.initOut("CoolTime", HxGangEscort.clock(this.num(this.info, "cool")));
        }

        if (( remain == 0 ))
        {
            HxTimer.Release(this);
            if (this.inEscort)
            {
                this.leave();
                HxMessageManager.send(HxMessageCode.D_ESCORT_ACCOUNT, "{}");
            }
        }
    }

    public static string clock(int s)
    {
        return ( ( ( ( ( ( s / 3600 ) ).ToString("00") + ":" ) + ( ( ( s / 60 ) % 60 ) ).ToString("00") ) + ":" ) + ( ( s % 60 ) ).ToString("00") );
    }

    public virtual int num(object o, string key)
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(o, key));
    }

    public virtual void initOut(string thingsName, object param)
    {
        this.eventOut("HxGangEscort_Init", "GangEscort", thingsName, param);
    }

    public virtual void eventOut(string from, string node, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, node, "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
