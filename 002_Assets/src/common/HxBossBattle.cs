/*
 * Shows the world boss window and counts down its times. UICreated clears the cached state and
 * asks for the boss, and every answer to 3301, 3302 or 3303 goes through D_Info, which rebuilds
 * the view data and registers the timer. state also works as a gate: until the first answer
 * arrives, or after Hide, event_in ignores everything except Hide. Between answers, TimeRunning
 * counts overTime and coolingTime down locally, and Challenge checks that local coolingTime
 * instead of asking the server.
 */
using System;
using haxe.lang;

// The boss battle (世界Boss, window 33, view BossBattle; its scripts send EventNode BossBattle): the activity list opens it,
// the game server tells the boss and the ranking (3301: {bossName, sampleId, maxBlood, currentBlood, overTime and
// coolingTime in seconds, cooldownCost, hurt, rank: [{playerId, nickName, modeName, quality, hurt, rank, showWing}]}).
// Challenge attacks it (3302, the new state; in the cool-down: a tip), SpeedUp clears the cool-down for diamonds (3303,
// the new state with the purse; the tick of the tip page is kept), the times count down each second; Hide closes it.
public class HxBossBattle : haxe.lang.HxObject
{
    public HxBossBattle()
    {
        HxBossBattle.__hx_ctor(this);
    }

    public HxBossBattle(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBossBattle __temp_me1)
    {
    }

    public static HxBossBattle instance()
    {
        if ((HxBossBattle.m_instance == null))
        {
            HxBossBattle.m_instance = new HxBossBattle();
        }

        return HxBossBattle.m_instance;
    }

    public static HxBossBattle m_instance;

    /// <summary>
    /// The view object that eventOut calls event_out on; it has to be set before any answer
    /// arrives.
    /// </summary>
    public object root;

    // The last answer's content; the seconds left of the battle and of the cool-down.
    public object state;

    public double overTime;

    public double coolingTime;

    // The cool-down tip's 不再提示.
    public bool notTipsAgain;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BossBattle) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Clearing state makes the next answer count as the first, so D_Info shows the window and
        // reports no blood lost.
        this.state = null;
        HxMessageManager.send(HxMessageCode.D_BOSS_BATTLE, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            // The timer is released and state cleared before the window hides, so no countdown
            // keeps firing and a reopen starts fresh.
            HxTimer.Release(this);
            this.state = null;
            this.eventOut("HxBossBattleShowClose", "Hide", null);
        }
        else if (( this.state == null ))
        {
            // Before the first answer there are no times or cost to check against.
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "Challenge"))
        {
            // The local cool-down decides: any seconds left show text 3301, and no attack is sent.
            if (( this.coolingTime > 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(3301), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_BOSS_CHALLENGE, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "SpeedUp"))
        {
            // The tip's checkbox comes in as EventParam and is stored even if the diamonds fall
            // short, so the next Init sends it back as NotTipsAgain.
            this.notTipsAgain = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
            // Diamonds are compared with cooldownCost from the last answer; too few shows text
            // 385.
            if (( HxRoleUser.instance().getgold() < global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "cooldownCost")) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(385), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_BOSS_SPEED_UP, "{}");
        }
    }

    // 3301 to 3303: the window's Init ({MaxBlood, CurrentBlood, ReduceBlood: the blood lost since the last answer, ...}),
    // shown the first time.
    public virtual void D_Info(object _v)
    {
        // A failed answer changes nothing, and the timer is not registered.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (global::Reflect.hasField(content, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        bool first = ( this.state == null );
        // Blood lost is the previous currentBlood minus the new one: going from 80000 to 65000
        // gives 15000, and the first answer gives 0.
        double reduce = ( first ) ? (0) : (( global::haxe.lang.Runtime.toDouble(global::Reflect.field(this.state, "currentBlood")) - global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "currentBlood")) ));
        this.state = content;
        this.overTime = global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "overTime"));
        this.coolingTime = global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "coolingTime"));
        global::Array rank = ((global::Array) (global::Reflect.field(content, "rank")) );
        global::Array<object> rankVos = new global::Array<object>();
        for (int i = 0; i < rank.length; i++)
        {
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "PlayerId", global::Reflect.field(rank[i], "playerId"));
            global::Reflect.setField(one, "NickName", global::Reflect.field(rank[i], "nickName"));
            global::Reflect.setField(one, "ModeName", global::Reflect.field(rank[i], "modeName"));
            global::Reflect.setField(one, "Quality", global::Reflect.field(rank[i], "quality"));
            global::Reflect.setField(one, "Hurt", global::Reflect.field(rank[i], "hurt"));
            global::Reflect.setField(one, "Rank", global::Reflect.field(rank[i], "rank"));
            global::Reflect.setField(one, "ShowWing", global::haxe.lang.Runtime.toBool(global::Reflect.field(rank[i], "showWing")));
            rankVos.push(one);
        }

        object vo = new haxe.lang.DynamicObject();
        global::Reflect.setField(vo, "MaxBlood", global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "maxBlood")));
        global::Reflect.setField(vo, "CurrentBlood", global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "currentBlood")));
        // The cast to long drops any fraction.
        global::Reflect.setField(vo, "ReduceBlood", ((long) (reduce) ));
        global::Reflect.setField(vo, "BossName", global::Reflect.field(content, "bossName"));
        global::Reflect.setField(vo, "SampleId", global::Reflect.field(content, "sampleId"));
        global::Reflect.setField(vo, "Hurt", global::Reflect.field(content, "hurt"));
        global::Reflect.setField(vo, "CooldownCost", global::Reflect.field(content, "cooldownCost"));
        global::Reflect.setField(vo, "NotTipsAgain", this.notTipsAgain);
        global::Reflect.setField(vo, "RankVos", rankVos);
        global::Reflect.setField(vo, "OverTime", HxBossBattle.clock(this.overTime));
        global::Reflect.setField(vo, "CoolingTime", HxBossBattle.clock(this.coolingTime));
        this.eventOut("HxBossBattleInfo", "Init", vo);
        // Only the first answer after opening shows the window; later answers just refresh Init.
        if (first)
        {
            this.eventOut("HxBossBattleShowClose", "Show", null);
        }

        // Runs after every good answer, so the countdown continues from the server's times.
        HxTimer.Register(this);
    }

    // Each second: the times left (RefreshTime {OverTime, CoolingTime}).
    public virtual void TimeRunning(int ms)
    {
        // ms is the time that has passed. Both times drop by ms/1000 seconds and stop at 0: 1000
        // ms takes 2.5 to 1.5 and takes 0.4 to 0.
        this.overTime = global::System.Math.Max(0, ( this.overTime - ( ms / 1000.0 ) ));
        this.coolingTime = global::System.Math.Max(0, ( this.coolingTime - ( ms / 1000.0 ) ));
        object time = new haxe.lang.DynamicObject();
        global::Reflect.setField(time, "OverTime", HxBossBattle.clock(this.overTime));
        global::Reflect.setField(time, "CoolingTime", HxBossBattle.clock(this.coolingTime));
        this.eventOut("HxRefreshTime", "RefreshTime", time);
    }

    public static string clock(double seconds)
    {
        // The seconds are turned into milliseconds for HxDate and formatted as HH:mm:ss.
        return HxDate.time_to_string_format(( seconds * 1000 ), "HH:mm:ss");
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // thingsName and param go into the fields event_in reads as EventThingsName and
        // EventParam, with BossBattle as the node.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "BossBattle", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
