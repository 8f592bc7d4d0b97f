using System;
using haxe.lang;

// The gang fight (联盟战, 宝多岛争夺战; the main scene's BangFightMain reads EventNode GangFight): the activity list's row
// opens it; its state (1161: {side, tong, state, time, wall {MaxHp, NowHp, CurrentWall}, list, attacker, defender, end})
// turns the main scene into the fight (init), the standby page (state 3), the count down, the walls' hp, the fleets and the
// fight list; a point of the list attacked (1162: {battle, wall, end}) plays its fight (BangFightMain hears on_fight_over false,
// then true), then the walls' hp; an end shows the end page.
// While its panel is open (openPanel 2) the main scene camera is left as it is.
public class HxGangFight : haxe.lang.HxObject
{
    public HxGangFight()
    {
        HxGangFight.__hx_ctor(this);
    }

    public HxGangFight(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGangFight __temp_me1)
    {
    }

    public static HxGangFight instance()
    {
        if ((HxGangFight.m_instance == null))
        {
            HxGangFight.m_instance = new HxGangFight();
        }

        return HxGangFight.m_instance;
    }

    public static HxGangFight m_instance;

    public int openPanel;

    public object root;

    // The fight's state (state 4: the points can be attacked).
    public int state;

    public virtual void MenuOpen()
    {
        HxMessageManager.send(HxMessageCode.D_GANG_FIGHT, "{}");
    }

    // The fight list's point (GateFightList): Fight {its id}; the way out (Hide) gives the main scene back.
    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.openPanel = 0;
            this.eventOut("Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Fight"))
        {
            if (( this.state != 4 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(1161), default(object));
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_GANG_FIGHT_ATTACK, global::haxe.Json.stringify(HxGangPanel.obj("id", global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))));
        }
    }

    // The state (1161) or an attack's answer (1162).
    public virtual void D_Answer(object code, object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GANG_FIGHT))
        {
            this.openPanel = 2;
            this.state = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "state"));
            this.eventOut("init", HxGangPanel.obj("Side", global::haxe.lang.Runtime.toBool(global::Reflect.field(content, "side")), "Tong", global::Reflect.field(content, "tong")));
            if (( this.state == 3 ))
            {
                this.eventOut("readyPanel", null);
            }

            this.eventOut("countDown", HxGangPanel.obj("state", this.state, "time", global::Reflect.field(content, "time")));
            this.eventOut("refreshRanking", HxGangPanel.obj("attacker", global::Reflect.field(content, "attacker"), "defender", global::Reflect.field(content, "defender")));
            if (( this.state == 4 ))
            {
                this.eventOut("refreshFightList", global::Reflect.field(content, "list"));
            }
        }
        else
        {
            global::NotificationCenter.DefaultCenter().PostNotification(this, "on_fight_over", false);
            HxManageUI.instance().fight = HxGangPanel.obj("Own", this, "Mark", content);
            HxFighter.instance().Fight(global::Reflect.field(content, "battle"));
            return ;
        }

        this.FightEnd(content, 1);
    }

    // The state, or an attack's answer once its fight has played (HxManageUI.fightEnd): the walls' hp; an end shows the end page.
    public virtual void FightEnd(object content, int type)
    {
        global::NotificationCenter.DefaultCenter().PostNotification(this, "on_fight_over", true);
        this.eventOut("refreshWallHp", global::Reflect.field(content, "wall"));
        if (( global::Reflect.field(content, "end") != null ))
        {
            this.state = 0;
            this.eventOut("endPanel", global::Reflect.field(content, "end"));
        }
    }

    public virtual void eventOut(string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxGangFight", "GangFight", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
