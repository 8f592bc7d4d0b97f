using System;
using haxe.lang;

// The black shop: the main menu opens its window.
public class HxBlackShop : haxe.lang.HxObject
{
    public HxBlackShop()
    {
        HxBlackShop.__hx_ctor(this);
    }

    public HxBlackShop(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBlackShop __temp_me1)
    {
    }

    public static HxBlackShop instance()
    {
        if ((HxBlackShop.m_instance == null))
        {
            HxBlackShop.m_instance = new HxBlackShop();
        }

        return HxBlackShop.m_instance;
    }

    public static HxBlackShop m_instance;

    public virtual void MenuOpen(haxe.lang.Null<bool> isRefresh)
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BlackShop) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
