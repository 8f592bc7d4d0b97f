/*
 * Runs the point-hero window as one shared instance. initPointHero creates the window, and
 * UICreated shows it and asks the server for the state. event_in turns the window's buttons into
 * requests after local checks. Every answer goes through D_State, which stores it as state and
 * rebuilds the window's Init data. Until the first answer, state is null and event_in drops all
 * but Hide; rewardOf indexes into rewards, which only an answer carrying them sets.
 */
using System;
using haxe.lang;

// Pointing out a hero (the CheckHero window, whose scripts send EventNode PointHero): the main menu opens it; the game
// server tells the turns left, the seven rewards and the draw (7201): five balls (hero ids, shown by their points), the
// reward that they reach and the gold a change costs. Start draws (7202, a turn), change draws the chosen balls again
// (7203, for gold), the reward is gained (7204) and the window is back at its start.
public class HxPointHero : haxe.lang.HxObject
{
    public HxPointHero()
    {
        HxPointHero.__hx_ctor(this);
    }

    public HxPointHero(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxPointHero __temp_me1)
    {
    }

    public static HxPointHero instance()
    {
        if ((HxPointHero.m_instance == null))
        {
            HxPointHero.m_instance = new HxPointHero();
        }

        return HxPointHero.m_instance;
    }

    public static HxPointHero m_instance;

    public object root;

    // The seven rewards {name, des, copper, geste} and the last answer {residue, heroes, reward, cost}.
    public global::Array rewards;

    /// <summary>
    /// This stays null until the first zero-code answer, and event_in tests it to hold back the
    /// buttons before any state is known.
    /// </summary>
    public object state;

    public virtual void initPointHero()
    {
        // Nothing is asked of the server here; the state request is sent from UICreated.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_CheckHero) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // The window is shown before the answer arrives, so it has no turns or balls until D_State
        // sends Init.
        this.eventOut("HxCheckHeroShowCloseWin", "Show", null);
        HxMessageManager.send(HxMessageCode.D_GET_POINT_HERO, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            // Hide is tested before state, so the window can close while the first answer is still
            // awaited.
            this.eventOut("HxCheckHeroShowCloseWin", "Hide", null);
        }
        else if (( this.state == null ))
        {
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "StartPoint"))
        {
            // The residue is the turns left; zero or a negative count shows text 7201 and sends
            // nothing.
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "residue")) <= 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(7201), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_START_POINT_HERO, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "ChangeHero"))
        {
            // The gold must be at least the cost, e.g. gold 50 with cost 50 sends the change,
            // while 49 shows text 385.
            if (( HxRoleUser.instance().getgold() < global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "cost")) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(385), null);
                return ;
            }

            // The window's param is sent as text inside quotes, in whatever form the window gives
            // it.
            HxMessageManager.send(HxMessageCode.U_CHANGE_POINT_HERO, ( "{\"change\":\"" + global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) ) + "\"}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "ReceiveReward"))
        {
            HxMessageManager.send(HxMessageCode.U_POINT_HERO_REWARD, "{}");
        }
    }

    // Every answer (7201 to 7204) is the state {residue, heroes, reward, cost}, 7201's with the rewards, a paying or
    // gaining one's with the purse; a gained reward is the tip.
    public virtual void D_State(object _v, bool gained)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        // Only an answer carrying rewards replaces the list and sends it again; other answers keep
        // the earlier list.
        if (global::Reflect.hasField(content, "rewards"))
        {
            this.rewards = ((global::Array) (global::Reflect.field(content, "rewards")) );
            global::Array<object> list = new global::Array<object>();
            for (int i = 0; i < this.rewards.length; i++)
            {
                list.push(this.rewardOf(i));
            }

            this.eventOut("HxCheckHero_RewardInit", "RewardInit", list);
        }

        if (global::Reflect.hasField(content, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        if (gained)
        {
            // The gained reward's name comes from the previous state's reward index, which must be
            // read here because state is replaced only below.
            HxMessageManager.Notice(HxTEXT.OneString(2104) + global::Std.@string(global::Reflect.field(this.rewardOf(global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "reward"))), "RewardName")), null);
        }

        this.state = content;
        global::Array heroes = ((global::Array) (global::Reflect.field(content, "heroes")) );
        object init = new haxe.lang.DynamicObject();
        // Type 2 marks an answer with balls and Type 1 an empty heroes list, and only Type 2
        // carries the reward and ball fields.
        global::Reflect.setField(init, "Type", ( (( heroes.length > 0 )) ? (2) : (1) ));
        global::Reflect.setField(init, "Residue", global::Reflect.field(content, "residue"));
        if (( heroes.length > 0 ))
        {
            int index = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "reward"));
            object reward = this.rewardOf(index);
            global::Array<object> balls = new global::Array<object>();
            for (int i = 0; i < heroes.length; i++)
            {
                // Each hero id's point field is parsed as JSON, so HeroArr holds the parsed points
                // in the order of heroes.
                balls.push(global::haxe.Json.parse(global::Std.@string(global::Reflect.field(HxDataManager.instance().getHeroSO(global::Std.@string(heroes[i])), "point"))));
            }

            global::Reflect.setField(init, "CostGold", global::Reflect.field(content, "cost"));
            global::Reflect.setField(init, "RewardName", global::Reflect.field(reward, "RewardName"));
            global::Reflect.setField(init, "RewardDesc", global::Reflect.field(reward, "RewardDesc"));
            global::Reflect.setField(init, "RewardCopper", global::Reflect.field(reward, "RewardCopper"));
            global::Reflect.setField(init, "RewardGeste", global::Reflect.field(reward, "RewardGeste"));
            global::Reflect.setField(init, "HeroArr", balls);
            global::Reflect.setField(init, "RewardIndex", index);
        }

        this.eventOut("HxCheckHero_Init", "Init", init);
    }

    // A reward as the window shows it.
    public virtual object rewardOf(int index)
    {
        // The reward is read from rewards by index, so it relies on rewards having come in this
        // answer or an earlier one.
        object r = this.rewards[index];
        object one = new haxe.lang.DynamicObject();
        global::Reflect.setField(one, "RewardName", global::Reflect.field(r, "name"));
        global::Reflect.setField(one, "RewardDesc", global::Reflect.field(r, "des"));
        global::Reflect.setField(one, "RewardCopper", global::Reflect.field(r, "copper"));
        global::Reflect.setField(one, "RewardGeste", global::Reflect.field(r, "geste"));
        return one;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // The from, param and thingsName arguments fill EventFrom, EventParam and EventThingsName,
        // the fields event_in reads.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "PointHero", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
