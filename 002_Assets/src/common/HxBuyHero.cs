/*
 * Runs the group buy window. UICreated resets the page to 1, shows the window and asks for the
 * list. Every answer goes through D_GroupBuy, which rebuilds heros from the list using the hero
 * data and sends the hero list, the ranking and the player's diamonds to the view. event_in checks
 * against that cached list before buying or activating, so those buttons do nothing until the
 * first answer arrives. curPage comes from the view with each buy or activate and goes back with
 * the next HeroInit, so the list stays on the same page after the refresh.
 */
using System;
using haxe.lang;

// The group buy of heroes (团购): the main menu opens its window (window 40, view GroupBuy); the game server lists the
// heroes on group buy with their prices and states, the buyers' ranking and the diamonds returned (4011); a hero is
// bought for diamonds (4012, too few: a tip), a bought one activated (4013), the returned diamonds received (4014).
public class HxBuyHero : haxe.lang.HxObject
{
    public HxBuyHero()
    {
        HxBuyHero.__hx_ctor(this);
    }

    public HxBuyHero(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBuyHero __temp_me1)
    {
    }

    public static HxBuyHero instance()
    {
        if ((HxBuyHero.m_instance == null))
        {
            HxBuyHero.m_instance = new HxBuyHero();
        }

        return HxBuyHero.m_instance;
    }

    public static HxBuyHero m_instance;

    /// <summary>
    /// The view object that eventOut calls event_out on; it has to be set before the window opens.
    /// </summary>
    public object root;

    // The heroes as the list shows them: {SampleId, HeroName, GesteBuy (the price), BuyStatus (0 buy, 4 bought, 2 activate, 1 owned), Quality, HeadPoint}.
    public global::Array<object> heros;

    // The list's page, kept across the answers; the diamonds returned that can be received.
    public int curPage = 1;

    public int curGold;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GroupBuy) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Every opening starts on page 1, whatever page was left open last time.
        this.curPage = 1;
        this.eventOut("HxGroupBuyShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_GROUP_BUY, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxGroupBuyShowClose", "Hide", null);
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Receive") && ( this.curGold > 0 ) ))
        {
            HxMessageManager.send(HxMessageCode.U_GROUP_BUY_RECEIVE, "{}");
        }
        else if (( ( global::haxe.lang.Runtime.eq(name, "Buy") || global::haxe.lang.Runtime.eq(name, "Active") ) && ( this.heros != null ) ))
        {
            // The view's page is stored first, so the answer after the request reopens that page.
            this.curPage = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "CurPage"));
            object hero = this.find(global::Reflect.field(param, "SampleId"));
            bool buy = global::haxe.lang.Runtime.eq(name, "Buy");
            // Only Buy checks the price: with 500 diamonds and a GesteBuy of 800, text 3601 shows.
            // Active sends without any check.
            if (( buy && ( HxRoleUser.instance().gold < global::haxe.lang.Runtime.toInt(global::Reflect.field(hero, "GesteBuy")) ) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(3601), null);
                return ;
            }

            // The id is sent as a quoted string, for example {"id":"10021"}.
            HxMessageManager.send(( (buy) ? (HxMessageCode.U_GROUP_BUY) : (HxMessageCode.U_GROUP_BUY_ACTIVE) ), ( "{\"id\":\"" + global::Std.@string(global::Reflect.field(hero, "SampleId")) ) + "\"}");
        }
    }

    // Every group buy answer (content: {list: [{id (the hero), price, status}], rank: [{name, reward}], curGold, accGold,
    // purse after paying or receiving, heros: the role's heroes once one is activated}): the window shows them.
    public virtual void D_GroupBuy(object _v)
    {
        // A failed answer is dropped without a tip, and the window keeps its old data.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (global::Reflect.hasField(content, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        if (global::Reflect.hasField(content, "heros"))
        {
            // The role's heroes are replaced before the list is built, so an activated hero is
            // known at once.
            Hx_Hero_HeroManager.instance().setHeros((global::Array) global::Reflect.field(content, "heros"));
        }

        global::Array list = ((global::Array) (global::Reflect.field(content, "list")) );
        // The list is rebuilt from scratch on every answer, so find only sees heroes from the
        // latest answer.
        this.heros = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            // Each id is looked up in the hero data for the name, the quality and the head point;
            // the point is held as JSON text and parsed here.
            object so = HxDataManager.instance().getHeroSO(global::Std.@string(global::Reflect.field(list[i], "id")));
            object hero = new haxe.lang.DynamicObject();
            global::Reflect.setField(hero, "SampleId", global::Std.@string(global::Reflect.field(list[i], "id")));
            global::Reflect.setField(hero, "HeroName", global::Reflect.field(so, "nickName"));
            global::Reflect.setField(hero, "GesteBuy", global::haxe.lang.Runtime.toInt(global::Reflect.field(list[i], "price")));
            global::Reflect.setField(hero, "BuyStatus", global::haxe.lang.Runtime.toInt(global::Reflect.field(list[i], "status")));
            global::Reflect.setField(hero, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(so, "quality"))));
            global::Reflect.setField(hero, "HeadPoint", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(so, "point"))));
            this.heros.push(hero);
        }

        global::Array rank = ((global::Array) (global::Reflect.field(content, "rank")) );
        global::Array<object> ranks = new global::Array<object>();
        for (int i = 0; i < rank.length; i++)
        {
            object row = new haxe.lang.DynamicObject();
            global::Reflect.setField(row, "Name", global::Reflect.field(rank[i], "name"));
            global::Reflect.setField(row, "Reward", global::Reflect.field(rank[i], "reward"));
            ranks.push(row);
        }

        // Kept for the Receive check in event_in.
        this.curGold = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "curGold"));
        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "HeroList", this.heros);
        global::Reflect.setField(init, "CurPage", this.curPage);
        // The view gets three events: the hero list with its page, the ranking rows, and the
        // diamonds to receive alongside accGold.
        this.eventOut("HxGroupBuyInit", "HeroInit", init);
        this.eventOut("HxGroupBuyInit", "RankInit", ranks);
        object player = new haxe.lang.DynamicObject();
        global::Reflect.setField(player, "CurGold", this.curGold);
        global::Reflect.setField(player, "AccGold", global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "accGold")));
        this.eventOut("HxGroupBuyInit", "PlayerInit", player);
    }

    /// <summary>
    /// Returns the first hero whose SampleId equals id, or null when none matches.
    /// </summary>
    public virtual object find(object id)
    {
        for (int i = 0; i < this.heros.length; i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.heros[i], "SampleId"), id))
            {
                return this.heros[i];
            }
        }

        return null;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // thingsName and param go into the fields event_in reads as EventThingsName and
        // EventParam, with GroupBuy as the node.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "GroupBuy", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
