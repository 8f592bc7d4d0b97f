/*
 * Drives the discount store window: MenuOpen has HxCreate build it, and UICreated shows it and
 * requests the goods. D_Goods adds a name, colour and picture to each good, keeps the list in
 * goods, sends it out and registers the per-second timer; TimeRunning then counts down each good's
 * lefttime and sends the time strings. event_in routes clicks: buyPage sets chosen, which the
 * later buy click and D_Buy both rely on, and hide releases the timer. All output goes through
 * root's event_out via eventOut.
 */
using System;
using haxe.lang;

// The discount stores (折扣商店): the main menu opens their window (window 53, view DiscountStores); the game server
// lists the goods on sale (5301) with their prices, the count left and the time left, which counts down each second;
// a good's info page buys it by count (5302) with the role's gold; its picture shows its description.
public class HxDiscountShop : haxe.lang.HxObject
{
    public HxDiscountShop()
    {
        HxDiscountShop.__hx_ctor(this);
    }

    public HxDiscountShop(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxDiscountShop __temp_me1)
    {
    }

    public static HxDiscountShop instance()
    {
        if ((HxDiscountShop.m_instance == null))
        {
            HxDiscountShop.m_instance = new HxDiscountShop();
        }

        return HxDiscountShop.m_instance;
    }

    public static HxDiscountShop m_instance;

    public object root;

    // The goods as the window lists them: {id, protoId, isshow, point, name, nameColor, oldprice, newprice, num, lefttime (seconds, -1 for ever)}.
    public global::Array<object> goods;

    // The good whose info page is open.
    public object chosen;

    public virtual void MenuOpen()
    {
        // The args hold this instance and WIN_DiscountStores; HxCreate answers by calling
        // UICreated once the window exists.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_DiscountStores) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Shows the window before requesting the goods; the server's answer arrives in D_Goods.
        this.eventOut("HxDiscountShopShowHide", "show", null);
        HxMessageManager.send(HxMessageCode.D_DISCOUNT_GOODS, "{}");
    }

    public virtual void event_in(object _v)
    {
        object from = global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true);
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        // Clicks from the info page carry EventFrom UIDiscountInfo; every other click comes from
        // the list window.
        if (global::haxe.lang.Runtime.eq(from, "UIDiscountInfo"))
        {
            if (global::haxe.lang.Runtime.eq(name, "hide"))
            {
                this.eventOut("HxDiscountInfoShow", "hide", null);
            }
            else if (( global::haxe.lang.Runtime.eq(name, "buy") && HxStore.canBuy(global::haxe.lang.Runtime.toInt(param), global::haxe.lang.Runtime.toInt(global::Reflect.field(this.chosen, "newprice")), global::haxe.lang.Runtime.toInt(global::Reflect.field(this.chosen, "num"))) ))
            {
                // Sent only when HxStore.canBuy accepts the count (param) against chosen's
                // newprice and num. The good bought is chosen, set by an earlier buyPage click.
                HxMessageManager.send(HxMessageCode.U_DISCOUNT_BUY, global::haxe.Json.stringify(HxStore.buying(global::Reflect.field(this.chosen, "id"), param)));
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "hide"))
        {
            // Releasing the timer stops TimeRunning; closing both views covers the case where the
            // info page is still open.
            HxTimer.Release(this);
            this.eventOut("HxDiscountInfoShow", "hide", null);
            this.eventOut("HxDiscountShopShowHide", "hide", null);
        }
        else if (( this.goods != null ) && global::haxe.lang.Runtime.eq(name, "showTips"))
        {
            HxDes.CreateTips(Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(this.find(param), "protoId"))), default(haxe.lang.Null<int>), null);
        }
        else if (( this.goods != null ) && global::haxe.lang.Runtime.eq(name, "buyPage"))
        {
            // chosen stays set after this, for the buy click and for D_Buy.
            this.chosen = this.find(param);
            object info = new haxe.lang.DynamicObject();
            global::Reflect.setField(info, "point", global::Reflect.field(this.chosen, "point"));
            global::Reflect.setField(info, "Content", HxStore.content(Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(this.chosen, "protoId")))));
            global::Reflect.setField(info, "IteamPrice", global::Reflect.field(this.chosen, "newprice"));
            this.eventOut("HxDiscountShopInit", "discountInfo", info);
            this.eventOut("HxDiscountInfoShow", "show", null);
        }
    }

    // The goods answer (content: [{id, protoId, oldprice, newprice, num, lefttime, isshow}]): the window lists them.
    public virtual void D_Goods(object _v)
    {
        // Any nonzero code leaves goods, the list and the timer as they were.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        global::Array list = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.goods = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            Hx_Goods_Goods g = Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(list[i], "protoId")));
            // The id is stored as a string so the window and find work with one form of it.
            global::Reflect.setField(list[i], "id", global::Std.@string(global::Reflect.field(list[i], "id")));
            global::Reflect.setField(list[i], "name", g.getName());
            global::Reflect.setField(list[i], "nameColor", HxConstant.getEColorbyIndex(g.getQuality()));
            global::Reflect.setField(list[i], "point", g.getPoint());
            this.goods.push(list[i]);
        }

        this.listOut("init");
        // The countdown starts only after the first list is out.
        HxTimer.Register(this);
    }

    // The buy answer (content: {purse, goods, num: the count left}): the list shows the gold and the count left, the info page closes.
    public virtual void D_Buy(object _v)
    {
        // HxStore.bought decides success (1902 is the text it is given); only then is chosen's num
        // replaced by the server's count left and the list resent with the current gold.
        if (HxStore.bought(_v, HxTEXT.OneString(1902)))
        {
            global::Reflect.setField(this.chosen, "num", global::Reflect.field(global::Reflect.field(_v, "content"), "num"));
            this.listOut("refresh");
            this.eventOut("HxDiscountInfoShow", "hide", null);
        }
    }

    // Each second: the time left of each good ("永久" for ever, 已结束 once over, else h:mm:ss).
    public virtual void TimeRunning(int _time)
    {
        // _time is in milliseconds and is integer-divided by 1000, so a call with 0 only rebuilds
        // the strings. Only a lefttime above zero counts down. Example: 3725 with _time 1000
        // becomes 3724, shown as 1:02:04 (3724/3600 = 1, 62%60 = 2, 3724%60 = 4).
        global::Array<object> times = new global::Array<object>();
        for (int i = 0; i < this.goods.length; i++)
        {
            int left = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.goods[i], "lefttime"));
            if (( left > 0 ))
            {
                global::Reflect.setField(this.goods[i], "lefttime", left -= ( _time / 1000 ));
            }

            times.push(( (( left < 0 )) ? ("永久") : (( (( left == 0 )) ? (HxTEXT.OneString(922)) : (string.Format("{0}:{1:00}:{2:00}", left / 3600, ( left / 60 ) % 60, left % 60)) )) ));
        }

        this.eventOut("HxDiscountShopInit", "timerefresh", times);
    }

    public virtual void listOut(string thingsName)
    {
        object data = new haxe.lang.DynamicObject();
        global::Reflect.setField(data, "OwnGold", HxRoleUser.instance().gold);
        global::Reflect.setField(data, "GoodList", this.goods);
        this.eventOut("HxDiscountShopInit", thingsName, data);
        // Calling TimeRunning(0) sends the time column along with the list without taking any time
        // off.
        this.TimeRunning(0);
    }

    public virtual object find(object id)
    {
        // Matches with Runtime.eq against the string ids set in D_Goods; returns the first match,
        // or null if no good has that id.
        for (int i = 0; i < this.goods.length; i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.goods[i], "id"), id))
            {
                return this.goods[i];
            }
        }

        return null;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // Wraps from, the node DiscountShop, the type click, param and thingsName in one event and
        // hands it to root's event_out.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "DiscountShop", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
