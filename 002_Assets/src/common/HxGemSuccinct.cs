using System;
using haxe.lang;

// The gem wash (the GemWash window, whose screens send EventNode GemSuccinct): the gem inlay's wash button opens it.
// It lists the role's gems (HxGemPanel's); one chosen is put up (taken down again), the lock keeps its first
// properties (lock n: n - 1 of them, one at least washes), and a wash asks the game server for new properties (5001)
// for a wash stone of the bag or, ticked, for gold (too little: its tip).
public class HxGemSuccinct : haxe.lang.HxObject
{
    public HxGemSuccinct()
    {
        HxGemSuccinct.__hx_ctor(this);
    }

    public HxGemSuccinct(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGemSuccinct __temp_me1)
    {
    }

    public static HxGemSuccinct instance()
    {
        if ((HxGemSuccinct.m_instance == null))
        {
            HxGemSuccinct.m_instance = new HxGemSuccinct();
        }

        return HxGemSuccinct.m_instance;
    }

    public static HxGemSuccinct m_instance;

    public object root;

    // The wash stone, an item of the bag.
    public static string STONE = "it:904001";

    // The gem put up (index in HxGemPanel's gems, -1: none), the lock, the wash asked with gold or not.
    public int select;

    public int @lock;

    public bool useGold;

    public virtual void open()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GemSuccinct) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.select = -1;
        this.@lock = 1;
        this.eventOut("HxGemWashShowHide", "Show", null);
        this.initOut();
    }

    public virtual void event_in(object _v)
    {
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( name == "Hide" ))
        {
            this.eventOut("HxGemWashShowHide", "Hide", null);
            return ;
        }

        if (( name == "SelectGem" ))
        {
            this.select = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index"));
            this.@lock = 1;
        }
        else if (( name == "DownGem" ))
        {
            this.select = -1;
        }
        else if (( name == "SelectFu" ))
        {
            this.@lock = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index"));
        }
        else if (( name == "Succinct" ))
        {
            this.useGold = global::haxe.lang.Runtime.toBool(global::Reflect.field(param, "useGold"));
            int tip = ( (( this.select < 0 )) ? (3201) : (( (this.useGold) ? (( (( HxRoleUser.instance().getgold() < HxGemPanel.instance().washGold )) ? (385) : (0) )) : (( (( this.stone().getAmount() < 1 )) ? (5001) : (0) )) )) );
            if (( tip != 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(tip), null);
            }
            else
            {
                HxMessageManager.send(HxMessageCode.U_GEM_WASH, ( ( ( ( ( "{\"gemId\":\"" + global::Std.@string(global::Reflect.field(this.gem(), "id")) ) + "\",\"lock\":" ) + this.locked() ) + ",\"useGold\":" ) + ( (this.useGold) ? ("true") : ("false") ) ) + "}");
            }

            return ;
        }

        this.initOut();
    }

    // The wash's answer {props, purse}: the locked properties stay, the others are the answer's; gold or a stone paid.
    public virtual void D_Wash(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        global::Array props = ((global::Array) (global::Reflect.field(this.gem(), "props")) );
        global::Array washed = ((global::Array) (global::Reflect.field(content, "props")) );
        for (int i = this.locked(); i < props.length; i++)
        {
            props[i] = washed[i];
        }

        if (this.useGold)
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }
        else
        {
            Hx_Goods_Goods stone = this.stone();
            stone.amount--;
            if (( stone.amount == 0 ))
            {
                HxBagControl.instance().goods.remove(stone);
            }
        }

        this.initOut();
    }

    public virtual Hx_Goods_Goods stone()
    {
        return ((Hx_Goods_Goods) (HxBagControl.instance().getGoodByProtoId(HxGemSuccinct.STONE)) );
    }

    public virtual object gem()
    {
        return HxGemPanel.instance().gems[this.select];
    }

    // The properties kept: lock - 1, all but the last at most.
    public virtual int locked()
    {
        return System.Math.Max(0, System.Math.Min(( this.@lock - 1 ), ( ((global::Array) (global::Reflect.field(this.gem(), "props")) ).length - 1 )));
    }

    // The window (GemWash_Init): {Gems: [{Index, HeadPoint, Property}], Select (none: null): {Index, Name, Level,
    // HeadPoint, Props, Locked}, Stones, Gold (a gold wash's price)}.
    public virtual void initOut()
    {
        global::Array<object> list = new global::Array<object>();
        for (int i = 0; i < HxGemPanel.instance().gems.length; i++)
        {
            list.push(HxGemPanel.instance().gemSample(i));
        }

        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Gems", list);
        if (( this.select >= 0 ))
        {
            object one = HxGemPanel.instance().gemSample(this.select);
            global::Reflect.setField(one, "Name", global::Reflect.field(HxDataManager.instance().getItemSO(global::Std.@string(global::Reflect.field(this.gem(), "protoId"))), "name"));
            global::Reflect.setField(one, "Props", global::Reflect.field(this.gem(), "props"));
            global::Reflect.setField(one, "Locked", this.locked());
            global::Reflect.setField(init, "Select", one);
        }

        global::Reflect.setField(init, "Stones", this.stone().getAmount());
        global::Reflect.setField(init, "Gold", HxGemPanel.instance().washGold);
        this.eventOut("HxGemWashInit", "Init", init);
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "GemSuccinct", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
