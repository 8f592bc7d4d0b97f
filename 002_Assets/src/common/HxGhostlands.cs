using System;
using haxe.lang;

// The ghost lands (鬼域, window 73, view Ghostlands; its scripts send EventNode Ghostlands): the main menu opens their window,
// the game server tells the state (7301: {inprogress, totalStarLv, leftenterCount, leftbuyCount, buyCost, rank, starReward,
// chapter, rewardVo, passInfos: eight maps {passId, name, state: LOCK, OPEN, INPROGRESS or PASSED, maxStarLv}}), as the window
// reads it. TurnPage turns the layer (7302), Enter enters a map (7303; a locked one or no entry left: a tip): the window
// closes and the main scene becomes the map's scene (the GhostlandScene screens: its stars, the last downers, the rewards,
// the node to fight); Ranking (7304), BuyCountTips / BuyCount buy an entry for diamonds (7305); Hide closes the window.
// The layer's reward box tells its goods (LayerRewardTips) or, once reached, gains them (ReceiveLayerReward, 7309); the stars'
// box lists their rewards (RewardList, 7310), a reached one gained (ReceiveStarReward, 7311).
// In the scene (EventNode GhostlandScene, its state 7303's content): the tips page asks, then RefreshLevel (7306; free while
// freeCount lasts) or FiveStar (7307) change the star level for diamonds; Fight (7308) fights the node: its fight plays, the
// stars and the node follow.
// The pages' own closings (CannelEnter, GhostdomRankHide, RewardListHide, LayerRewardTipsHide, the scene's Cannel) need
// nothing of the logic.
public class HxGhostlands : haxe.lang.HxObject
{
    public HxGhostlands()
    {
        HxGhostlands.__hx_ctor(this);
    }

    public HxGhostlands(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGhostlands __temp_me1)
    {
    }

    public static HxGhostlands instance()
    {
        if ((HxGhostlands.m_instance == null))
        {
            HxGhostlands.m_instance = new HxGhostlands();
        }

        return HxGhostlands.m_instance;
    }

    public static HxGhostlands m_instance;

    public object root;

    // The window's state: 7301's content, its layer and counts as they change.
    public object state;

    public virtual void ghostlandInit()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Ghostlands) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.state = null;
        HxMessageManager.send(HxMessageCode.D_GHOSTLANDS, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.state = null;
            this.eventOut("HxGhostlandsShowClose", "Hide", null);
        }
        else if (( this.state == null ))
        {
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "TurnPage"))
        {
            HxMessageManager.send(HxMessageCode.U_GHOSTLANDS_CHAPTER, ( "{\"chapter\":" + ( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "chapter")) + global::haxe.lang.Runtime.toInt(param) ) ) + "}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Enter"))
        {
            this.enter(global::Std.@string(param));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Ranking"))
        {
            HxMessageManager.send(HxMessageCode.D_GHOSTLANDS_RANK, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "BuyCountTips"))
        {
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "leftbuyCount")) <= 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(7304), null);
                return ;
            }

            this.eventOut("HxGhostlands_Init", "BuyCountTips", HxTEXT.OneString(7303).Replace("$X$", global::Std.@string(global::Reflect.field(this.state, "buyCost"))));
        }
        else if (global::haxe.lang.Runtime.eq(name, "BuyCount"))
        {
            if (( HxRoleUser.instance().getgold() < global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "buyCost")) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(385), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_GHOSTLANDS_BUY, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "LayerRewardTips"))
        {
            global::Array goods = ((global::Array) (global::Reflect.field(global::Reflect.field(this.state, "rewardVo"), "items")) );
            string names = "";
            for (int i = 0; i < goods.length; i++)
            {
                names = ( ( ( names + (( (( i > 0 )) ? ("，") : ("") )) ) + global::Std.@string(global::Reflect.field(HxDataManager.instance().getItemSO(global::Std.@string(global::Reflect.field(goods[i], "protoId"))), "name")) ) + "x" ) + global::haxe.lang.Runtime.toInt(global::Reflect.field(goods[i], "amount"));
            }

            this.eventOut("HxGhostlands_Init", "LayerRewardTips", names);
        }
        else if (global::haxe.lang.Runtime.eq(name, "ReceiveLayerReward"))
        {
            HxMessageManager.send(HxMessageCode.U_GHOSTLANDS_LAYER_REWARD, ( "{\"chapter\":" + global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "chapter")) ) + "}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "RewardList"))
        {
            HxMessageManager.send(HxMessageCode.D_GHOSTLANDS_STAR_REWARD, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "ReceiveStarReward"))
        {
            HxMessageManager.send(HxMessageCode.U_GHOSTLANDS_STAR_REWARD, ( "{\"id\":\"" + global::Std.@string(param) ) + "\"}");
        }
        else if (( global::haxe.lang.Runtime.eq(name, "RefreshLevelTips") || global::haxe.lang.Runtime.eq(name, "FiveStarTips") ))
        {
            int cost = this.cost(name);
            this.sceneOut(global::haxe.lang.Runtime.toString(name), ( (( cost == 0 )) ? (HxTEXT.OneString(7305).Replace("$X$", global::Std.@string(global::Reflect.field(this.state, "freeCount")))) : (HxTEXT.OneString(7306).Replace("$X$", global::Std.@string(cost))) ));
        }
        else if (( global::haxe.lang.Runtime.eq(name, "RefreshLevel") || global::haxe.lang.Runtime.eq(name, "FiveStar") ))
        {
            if (( HxRoleUser.instance().getgold() < this.cost(name) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(385), null);
                return ;
            }

            HxMessageManager.send(( (global::haxe.lang.Runtime.eq(name, "FiveStar")) ? (HxMessageCode.U_GHOSTLANDS_FIVE_STAR) : (HxMessageCode.U_GHOSTLANDS_REFRESH) ), "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Fight"))
        {
            HxMessageManager.send(HxMessageCode.U_GHOSTLANDS_FIGHT, ( "{\"node\":" + global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "node")) ) + "}");
        }
    }

    // The scene's diamonds (7303's fiveStarCost, refreshCost) for the five stars, or for a refresh (none while freeCount lasts).
    public virtual int cost(object name)
    {
        if (global::Std.@string(name).StartsWith("FiveStar"))
        {
            return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "fiveStarCost"));
        }

        return ( (( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "freeCount")) > 0 )) ? (0) : (global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "refreshCost"))) );
    }

    // A map of the shown layer: a locked one, or an entry that would cost one when none is left, shows its tip.
    public virtual void enter(string passId)
    {
        global::Array passes = ((global::Array) (global::Reflect.field(this.state, "passInfos")) );
        for (int i = 0; i < passes.length; i++)
        {
            if (( global::Std.@string(global::Reflect.field(passes[i], "passId")) == passId ))
            {
                string s = global::Std.@string(global::Reflect.field(passes[i], "state"));
                if (( ( ( s != "OPEN" ) && ( s != "PASSED" ) ) && ( s != "INPROGRESS" ) ))
                {
                    HxMessageManager.Notice(HxTEXT.OneString(7301), null);
                }
                else if (( ( s != "INPROGRESS" ) && ( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "leftenterCount")) <= 0 ) ))
                {
                    HxMessageManager.Notice(HxTEXT.OneString(7302), null);
                }
                else
                {
                    HxMessageManager.send(HxMessageCode.U_GHOSTLANDS_ENTER, ( "{\"passId\":\"" + passId ) + "\"}");
                }

                return ;
            }
        }
    }

    // 7301 the window's Init and Show; 7302 a layer (TurnPage); 7305 the counts (BuyCount) with the purse; 7306 / 7307 the
    // scene's stars and free count (RefreshStar) with the purse.
    public virtual void D_State(object _v, string thingsName)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (( this.state == null ))
        {
            this.state = content;
        }
        else
        {
            global::Array<object> fields = global::Reflect.fields(content);
            for (int i = 0; i < fields.length; i++)
            {
                global::Reflect.setField(this.state, global::haxe.lang.Runtime.toString(fields[i]), global::Reflect.field(content, global::haxe.lang.Runtime.toString(fields[i])));
            }
        }

        if (global::Reflect.hasField(content, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        if (( thingsName == "RefreshStar" ))
        {
            this.sceneOut(thingsName, this.state);
        }
        else
        {
            this.eventOut("HxGhostlands_Init", thingsName, this.state);
        }

        if (( thingsName == "Init" ))
        {
            this.eventOut("HxGhostlandsShowClose", "Show", null);
        }
    }

    public virtual void D_Rank(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.eventOut("HxGhostlands_Init", "Ranking", global::Reflect.field(_v, "content"));
        }
    }

    // 7303: the window closes and the map's scene shows: its stars and the left-top panel (RefreshStar), its title and
    // downers (Init), the node to fight (CurrentNode).
    public virtual void D_Enter(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        this.state = content;
        this.eventOut("HxGhostlandsShowClose", "Hide", null);
        this.sceneOut("RefreshStar", content);
        this.sceneOut("Init", content);
        this.sceneOut("CurrentNode", global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "node")));
    }

    // 7308: the node's fight plays (no gate passed by it); the scene's stars and its node follow.
    public virtual void D_Fight(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        HxFighter.instance().Fight(global::Reflect.field(global::Reflect.field(_v, "content"), "battle"));
        this.D_State(_v, "RefreshStar");
        this.sceneOut("CurrentNode", global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "node")));
    }

    // 7309 / 7311: the reward's goods go to the bag (their tip), the layer's box empties (ReceiveLayerReward) or the stars'
    // list shows them gained (RewardList); 7310: the stars' list ({list: [{id, canDraw, hasDraw}]}).
    public virtual void D_Reward(object _v, string thingsName)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        HxBagControl.instance().gainTip(((global::Array) (global::Reflect.field(content, "goods")) ));

        this.eventOut("HxGhostlands_Init", thingsName, global::Reflect.field(content, "list"));
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Ghostlands", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }

    public virtual void sceneOut(string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxGhostScence_Init_Init", "GhostlandScene", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
