using System;
using haxe.lang;

// The group buy of heroes: the main menu opens its window.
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

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GroupBuy) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
