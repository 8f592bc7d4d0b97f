using System;
using haxe.lang;

// The discount stores: the main menu opens their window.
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

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_DiscountStores) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
