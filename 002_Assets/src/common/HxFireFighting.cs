using System;
using haxe.lang;

// Fire fighting: the main menu opens its window.
public class HxFireFighting : haxe.lang.HxObject
{
    public HxFireFighting()
    {
        HxFireFighting.__hx_ctor(this);
    }

    public HxFireFighting(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxFireFighting __temp_me1)
    {
    }

    public static HxFireFighting instance()
    {
        if ((HxFireFighting.m_instance == null))
        {
            HxFireFighting.m_instance = new HxFireFighting();
        }

        return HxFireFighting.m_instance;
    }

    public static HxFireFighting m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_FireFighting) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
