using System;
using haxe.lang;

// The zodiac (twelve animals): the main menu opens its window.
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

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Zodia) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
