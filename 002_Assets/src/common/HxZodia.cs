using System;
using haxe.lang;

// The zodiac (twelve animals): the main menu opens its window, which talks to the game server itself (Twelve_Animals_Php)
// and hands the logic what the answers bring: the purse, the goods won (to the bag, named in a tip) and its tips; a
// prize shown in the window opens its description.
public class HxZodia : haxe.lang.HxObject
{
    public HxZodia()
    {
        HxZodia.__hx_ctor(this);
    }

    public HxZodia(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxZodia __temp_me1)
    {
    }

    public static HxZodia instance()
    {
        if ((HxZodia.m_instance == null))
        {
            HxZodia.m_instance = new HxZodia();
        }

        return HxZodia.m_instance;
    }

    public static HxZodia m_instance;

    public object root;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Zodia) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxAcceptTwelveAnimals", "Zodia", "click", null, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }

    // The window's events (EventNode Zodia): Purse, Reward ({goods: [{protoId, amount}]}), Prompt (Gold, Money, FiveOpen),
    // CheckInfo (a prize's protoId), Hide (its Close_Btn).
    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Purse"))
        {
            HxRoleUser.instance().refreshPurse(param);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Reward"))
        {
            global::Array goods = ((global::Array) (global::Reflect.field(param, "goods")) );
            HxBagControl.instance().gainTip(goods);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Prompt"))
        {
            HxMessageManager.Notice(HxTEXT.OneString(( (global::haxe.lang.Runtime.eq(param, "Gold")) ? (3401) : (( (global::haxe.lang.Runtime.eq(param, "Money")) ? (3402) : (3403) )) )), null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "CheckInfo"))
        {
            HxDes.CreateTips(HxBagControl.instance().getGoodByProtoId(global::Std.@string(param)), default(haxe.lang.Null<int>), "Zodia");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxAcceptTwelveAnimals", "Zodia", "click", null, "Hide"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
        }
    }
}
