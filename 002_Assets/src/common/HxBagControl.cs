using System;
using haxe.lang;

// The player's bag: the goods and equips the role holds (the game server's bag answer, D_GetBag), and its window.
public class HxBagControl : haxe.lang.HxObject
{
    public HxBagControl()
    {
        HxBagControl.__hx_ctor(this);
    }

    public HxBagControl(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBagControl __temp_me1)
    {
        __temp_me1.goods = new global::Array<object>();
    }

    public static HxBagControl instance()
    {
        if ((HxBagControl.m_instance == null))
        {
            HxBagControl.m_instance = new HxBagControl();
        }

        return HxBagControl.m_instance;
    }

    public static HxBagControl m_instance;

    public object root;

    // Hx_Goods_Goods / Hx_Equip
    public global::Array<object> goods;

    // Asks the game server for the bag (after login); the answer comes to D_GetBag.
    public virtual void sendCodeGetBag()
    {
        HxMessage msg = new HxMessage();
        msg.code = HxMessageCode.D_GET_BAG;
        msg.serverData = ("{ \"playerId\":\"" + HxRoleUser.instance().userId) + "\"}";
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }

    // The bag answer: content is the list of the goods held ({id, protoId, amount, strenthLevel, goldLevel}).
    public virtual void D_GetBag(object _v)
    {
        global::Array list = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.goods = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            this.goods.push(Hx_Goods_GoodsParser.GetGoods(list[i]));
        }
    }

    public virtual object getGoodById(string id)
    {
        for (int i = 0; i < this.goods.length; i++)
        {
            if (( ((Hx_Goods_Goods) (this.goods[i]) ).id == id ))
            {
                return this.goods[i];
            }
        }

        return null;
    }

    // The bag's good of that item; one with amount 0 when the bag has none.
    public virtual object getGoodByProtoId(string protoId)
    {
        for (int i = 0; i < this.goods.length; i++)
        {
            if (( ((Hx_Goods_Goods) (this.goods[i]) ).protoId == protoId ))
            {
                return this.goods[i];
            }
        }

        return Hx_Goods_GoodsParser.GetGoods(protoId);
    }

    // The equips in the bag.
    public static global::Array getEquips()
    {
        global::Array<object> equips = new global::Array<object>();
        for (int i = 0; i < HxBagControl.instance().goods.length; i++)
        {
            if (( HxBagControl.instance().goods[i] is Hx_Equip ))
            {
                equips.push(HxBagControl.instance().goods[i]);
            }
        }

        return equips;
    }

    // Opens the bag window; param is what the window shows it with ({WinId, TattooState} of the window that opened it).
    public virtual void DO_OpenBag(object param)
    {
        object args = new haxe.lang.DynamicObject();
        global::Reflect.setField(args, "Own", this);
        global::Reflect.setField(args, "WinId", HxWinIds.WIN_Bag);
        global::Reflect.setField(args, "Param", param);
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        object show = global::Reflect.field(Mark, "Param");
        if (( show == null ))
        {
            show = new haxe.lang.DynamicObject();
            global::Reflect.setField(show, "TattooState", false);
        }

        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxBagFrameShowClose", "Bag", "click", show, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
