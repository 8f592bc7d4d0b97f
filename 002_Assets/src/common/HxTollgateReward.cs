/*
 * MenuOpen asks HxCreate for the reward window with this object as its owner. When the window is
 * up, UICreated asks the server for the chapter's rewards. D_Rewards keeps the chapter's areaId
 * and rewards, builds one row a reward from the point table and the player's tollgates, then sends
 * Init and Show to root. event_in uses the kept rewards and areaId for its buttons, and a Receive
 * waits in receiving until D_Receive marks that reward gained.
 */
using System;
using haxe.lang;

// The gate (tollgate) rewards of a chapter: the main scene's chapter praise button opens their window (window 24,
// view GameLevelsReward). The game server names the chapter the role is at and its three rewards, one a difficulty
// (2401); each is reached once every gate of the chapter is passed at that difficulty, and gained from the server (2402).
public class HxTollgateReward : haxe.lang.HxObject
{
    public HxTollgateReward()
    {
        HxTollgateReward.__hx_ctor(this);
    }

    public HxTollgateReward(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTollgateReward __temp_me1)
    {
    }

    /// <summary>
    /// One shared instance, so the window's events and the server's answers all read the same
    /// areaId, rewards and receiving.
    /// </summary>
    public static HxTollgateReward instance()
    {
        if ((HxTollgateReward.m_instance == null))
        {
            HxTollgateReward.m_instance = new HxTollgateReward();
        }

        return HxTollgateReward.m_instance;
    }

    public static HxTollgateReward m_instance;

    /// <summary>
    /// The object whose event_out takes every message for the window; eventOut sends through it.
    /// </summary>
    public object root;

    // The chapter's rewards as the server lists them: {code (an item), amount, hero (a hero id or null), geste, received}.
    public global::Array rewards;

    public int areaId;

    // The reward asked to be gained (its index), till the server answers.
    public int receiving;

    public virtual void MenuOpen()
    {
        // The args hold this object and the window id under the WinId field, which
        // HxTurnTable.UICreated reads back from Mark.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GameLevelsReward) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Opening the window only asks for the rewards with an empty body; the rows are built
        // later, in D_Rewards.
        HxMessageManager.send(HxMessageCode.D_GET_TOLLGATE_REWARD, "{}");
    }

    // The window's buttons (EventFrom UIGameLevelsReward, EventParam the reward's index).
    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        // Hide returns before the index is read, because Hide needs no reward.
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxGameLevelsRewardShowClose", null, "Hide");
            return ;
        }

        // EventParam indexes the rewards last stored by D_Rewards, so it must fall within that
        // array.
        object reward = this.rewards[global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))];
        if (global::haxe.lang.Runtime.eq(name, "Equip"))
        {
            // Equip shows the item tips for the reward's code.
            HxDes.CreateTips(Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(reward, "code"))), default(haxe.lang.Null<int>), null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hero"))
        {
            // Hero fills the hero explain window with the hero's proto attributes first and then
            // shows it.
            this.eventOut("HxGatherHeroExplain", HxGatherHeroControl.instance().getHeroProtoAttr(HxDataManager.instance().getHeroSO(global::Std.@string(global::Reflect.field(reward, "hero")))), "Explain");
            this.eventOut("HxGatherHeroExplainShowClose", null, "Show");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Receive"))
        {
            // The index is kept so that D_Receive marks the right reward; a second Receive sent
            // before the answer replaces it.
            this.receiving = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
            // The body is built by joining strings: with areaId 3 and index 1 it is
            // {"areaId":3,"index":1}.
            HxMessageManager.send(HxMessageCode.U_GET_TOLLGATE_REWARD, ( ( ( "{\"areaId\":" + this.areaId ) + ",\"index\":" ) + this.receiving ) + "}");
        }
    }

    // The answer of 2401 (content: {areaId, rewards}): the window shows each reward with the chapter's progress at its difficulty.
    public virtual void D_Rewards(object _v)
    {
        // A non-zero code leaves areaId and rewards as they were and shows nothing.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        this.areaId = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "areaId"));
        this.rewards = ((global::Array) (global::Reflect.field(content, "rewards")) );
        global::Array gates = ((global::Array) (global::Reflect.field(HxDataManager.instance().tables, "sh_point")) );
        global::Array<object> list = new global::Array<object>();
        // Reward i belongs to difficulty i (EASY, NORMAL, HARD). For each one, every sh_point row
        // of this chapter is counted, and so is each of those gates passed at that difficulty.
        for (int i = 0; i < this.rewards.length; i++)
        {
            int total = 0;
            int passed = 0;
            for (int j = 0; j < gates.length; j++)
            {
                if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(gates[j], "areaId")) == this.areaId ))
                {
                    total++;
                    HxTollgate gate = HxTollgateManager.instance().getTollgateByGateId(global::Std.@string(global::Reflect.field(gates[j], "id")));
                    // The status must be above i + 1. EASY (i = 0) needs 2, NORMAL needs 3 and
                    // HARD needs 4. A gate not reached yet is null, so it counts in total but
                    // never as passed.
                    if (( ( gate != null ) && ( gate.getPassStatus() > ( i + 1 ) ) ))
                    {
                        passed++;
                    }
                }
            }

            object reward = this.rewards[i];
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "CurrentGate", passed);
            global::Reflect.setField(one, "TotalGate", total);
            // 2 means already gained, 1 ready to gain, 0 not yet. With 5 of 5 gates passed and
            // received false, this gives 1. A chapter with no rows gives 0 == 0, which also gives
            // 1.
            global::Reflect.setField(one, "Receive", ( (global::haxe.lang.Runtime.toBool(global::Reflect.field(reward, "received"))) ? (2) : (( (( passed == total )) ? (1) : (0) )) ));
            global::Reflect.setField(one, "Equip", Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(reward, "code"))).getPoint());
            // The hero fields are added only when the reward names a hero and its sample is found;
            // other rows have no Head, HeroName, Quality or Geste.
            object heroSO = ( (( global::Reflect.field(reward, "hero") == null )) ? (null) : (HxDataManager.instance().getHeroSO(global::Std.@string(global::Reflect.field(reward, "hero")))) );
            if (( heroSO != null ))
            {
                global::Reflect.setField(one, "Head", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(heroSO, "point"))));
                global::Reflect.setField(one, "HeroName", global::Reflect.field(heroSO, "nickName"));
                global::Reflect.setField(one, "Quality", global::Reflect.field(heroSO, "quality"));
                global::Reflect.setField(one, "Geste", global::Reflect.field(reward, "geste"));
            }

            list.push(one);
        }

        // Init is sent before Show, so the rows are in place when the window appears.
        this.eventOut("HxGameLevelsRewardt_Init", list, "Init");
        this.eventOut("HxGameLevelsRewardShowClose", null, "Show");
    }

    // The answer of 2402 (content: {goods: [{protoId, amount}]}): the goods go to the bag, the reward is gained.
    public virtual void D_Receive(object _v)
    {
        // The ReciveReward message at the end goes out whether or not the call succeeded, carrying
        // ok.
        bool ok = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 );
        if (ok)
        {
            // Only the local copy is marked, so a later click on this row works from its gained
            // state.
            global::Reflect.setField(this.rewards[this.receiving], "received", true);
            global::Array goods = ((global::Array) (global::Reflect.field(global::Reflect.field(_v, "content"), "goods")) );
            // The null check lets an answer without goods mark the reward and skip the bag.
            for (int i = 0; ( goods != null ) && ( i < goods.length ); i++)
            {
                HxBagControl.instance().gain(goods[i]);
            }
        }

        this.eventOut("HxGameLevelsRewardt_Init", ok, "ReciveReward");
    }

    public virtual void eventOut(string from, object param, string thingsName)
    {
        // The hashes match the EventFrom, EventNode, EventParam and EventThingsName fields that
        // event_in reads. Every message goes out with node GameLevels and type click, with from
        // naming the target view.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "GameLevels", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
