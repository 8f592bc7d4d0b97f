using System;
using haxe.lang;

// The store (market, 商城): the main menu opens its window (window 19, view Market); the game server lists its goods
// (1901), the type tabs filter them, an item's info page buys it by count (1902) with the role's gold. The picture of an
// item, here or on another window (the VIP and diamonds tables, the task reward page: EventNode Market, CheckInfo),
// shows its description.
public class HxStore : haxe.lang.HxObject
{
    public HxStore()
    {
        HxStore.__hx_ctor(this);
    }

    public HxStore(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxStore __temp_me1)
    {
    }

    public static HxStore instance()
    {
        if ((HxStore.m_instance == null))
        {
            HxStore.m_instance = new HxStore();
        }

        return HxStore.m_instance;
    }

    public static HxStore m_instance;

    public object root;

    // The goods as the window lists them: {ItemId (the item), Id (the store's), IteamName, IteamNameColor, IteamPrice, point, Type, Hot}.
    public global::Array<object> goods;

    // The good whose info page is open.
    public object chosen;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Market) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxMarketShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_STORE_GOODS, "{}");
    }

    public virtual void event_in(object _v)
    {
        object from = global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true);
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "CheckInfo"))
        {
            HxDes.CreateTips(Hx_Goods_GoodsParser.GetGoods(global::Std.@string(param)), default(haxe.lang.Null<int>), null);
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIMarketInfo"))
        {
            if (global::haxe.lang.Runtime.eq(name, "Hide"))
            {
                this.eventOut("HxMarketInfoShow", "Hide", null);
            }
            else if (( global::haxe.lang.Runtime.eq(name, "Buy") && HxStore.canBuy(global::haxe.lang.Runtime.toInt(param), global::haxe.lang.Runtime.toInt(global::Reflect.field(this.chosen, "IteamPrice")), -1) ))
            {
                HxMessageManager.send(HxMessageCode.U_STORE_BUY, global::haxe.Json.stringify(HxStore.buying(global::Reflect.field(this.chosen, "Id"), param)));
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxMarketInfoShow", "Hide", null);
            this.eventOut("HxMarketShowClose", "Hide", null);
        }
        else if (( this.goods != null ) && global::haxe.lang.Runtime.eq(name, "MarketInfo"))
        {
            this.chosen = this.find(param);
            Hx_Goods_Goods g = Hx_Goods_GoodsParser.GetGoods(global::Std.@string(param));
            object info = new haxe.lang.DynamicObject();
            global::Reflect.setField(info, "point", g.getPoint());
            global::Reflect.setField(info, "Content", HxStore.content(g));
            global::Reflect.setField(info, "IteamPrice", global::Reflect.field(this.chosen, "IteamPrice"));
            this.eventOut("HxMarketInit", "MarketInfo", info);
            this.eventOut("HxMarketInfoShow", "Show", null);
        }
        else if (( this.goods != null ))
        {
            global::Array<object> shown = new global::Array<object>();
            for (int i = 0; i < this.goods.length; i++)
            {
                if (( global::haxe.lang.Runtime.eq(name, "All") || ( global::haxe.lang.Runtime.eq(name, "Hots") && global::haxe.lang.Runtime.toBool(global::Reflect.field(this.goods[i], "Hot")) ) || global::haxe.lang.Runtime.eq(global::Reflect.field(this.goods[i], "Type"), name) ))
                {
                    shown.push(this.goods[i]);
                }
            }

            this.eventOut("HxMarketInit", global::Std.@string(name), shown);
        }
    }

    // The goods answer (content: [{id, protoId, price, type, hot}]): the window lists them all.
    public virtual void D_Goods(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        global::Array list = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.goods = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            Hx_Goods_Goods g = Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(list[i], "protoId")));
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "ItemId", g.protoId);
            global::Reflect.setField(one, "Id", global::Reflect.field(list[i], "id"));
            global::Reflect.setField(one, "IteamName", g.getName());
            global::Reflect.setField(one, "IteamNameColor", HxConstant.getEColorbyIndex(g.getQuality()));
            global::Reflect.setField(one, "IteamPrice", global::Reflect.field(list[i], "price"));
            global::Reflect.setField(one, "point", g.getPoint());
            global::Reflect.setField(one, "Type", global::Reflect.field(list[i], "type"));
            global::Reflect.setField(one, "Hot", global::Reflect.field(list[i], "hot"));
            this.goods.push(one);
        }

        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "OwnGolds", HxRoleUser.instance().gold);
        global::Reflect.setField(init, "GoodsList", this.goods);
        this.eventOut("HxMarketInit", "Init", init);
    }

    // The buy answer (content: {purse, goods}): the gold left shows, the goods bought are in the bag, the info page closes.
    public virtual void D_Buy(object _v)
    {
        if (HxStore.bought(_v, HxTEXT.OneString(1902)))
        {
            this.eventOut("HxMarketInit", "BuySuccess", HxRoleUser.instance().gold);
            this.eventOut("HxMarketInfoShow", "Hide", null);
        }
    }

    public virtual object find(object itemId)
    {
        for (int i = 0; i < this.goods.length; i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.goods[i], "ItemId"), itemId))
            {
                return this.goods[i];
            }
        }

        return null;
    }

    // A count to buy at a price (and within what is left, when left >= 0): none or too little gold shows its tip.
    public static bool canBuy(int count, int price, int left)
    {
        int tip = ( (( count <= 0 )) ? (1901) : (( (( ( left >= 0 ) && ( count > left ) )) ? (5301) : (( (( HxRoleUser.instance().gold < ( count * price ) )) ? (385) : (0) )) )) );
        if (( tip != 0 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(tip), null);
        }

        return ( tip == 0 );
    }

    public static object buying(object id, object count)
    {
        object data = new haxe.lang.DynamicObject();
        global::Reflect.setField(data, "id", id);
        global::Reflect.setField(data, "count", global::haxe.lang.Runtime.toInt(count));
        return data;
    }

    // An answer that pays and gives goods (content: {purse, goods: the bag's entries of the goods gained}); tip shows.
    public static bool bought(object _v, string tip)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return false;
        }

        object content = global::Reflect.field(_v, "content");
        HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        global::Array gained = ((global::Array) (global::Reflect.field(content, "goods")) );
        for (int i = 0; ( gained != null ) && ( i < gained.length ); i++)
        {
            object held = HxBagControl.instance().getGoodById(global::Std.@string(global::Reflect.field(gained[i], "id")));
            if (( held != null ))
            {
                HxBagControl.instance().goods.@remove(held);
            }

            HxBagControl.instance().goods.push(Hx_Goods_GoodsParser.GetGoods(gained[i]));
        }

        HxMessageManager.Notice(tip, null);
        return true;
    }

    // An item's text on an info page: its name in its quality's colour, then its description.
    public static string content(Hx_Goods_Goods g)
    {
        return ((((("<s:0.05>" + HxConstant.getLabelColorbyIndex(g.getQuality())) + g.getName()) + "<n>") + HxChat.WHITE) + global::Std.@string(global::Reflect.field(g.proto, "des")));
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Market", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
