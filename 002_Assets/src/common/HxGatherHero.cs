using System;
using haxe.lang;

// Gathering heroes: the main menu opens its window.
public class HxGatherHero : haxe.lang.HxObject
{
    public HxGatherHero()
    {
        HxGatherHero.__hx_ctor(this);
    }

    public HxGatherHero(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGatherHero __temp_me1)
    {
    }

    public static HxGatherHero instance()
    {
        if ((HxGatherHero.m_instance == null))
        {
            HxGatherHero.m_instance = new HxGatherHero();
        }

        return HxGatherHero.m_instance;
    }

    public static HxGatherHero m_instance;

    public virtual void MenuOpen(haxe.lang.Null<int> type, haxe.lang.Null<int> index)
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GatherHero) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
