using System;
using haxe.lang;

// The tattoo turn: the main menu opens its window.
public class HxTattooGo : haxe.lang.HxObject
{
    public HxTattooGo()
    {
        HxTattooGo.__hx_ctor(this);
    }

    public HxTattooGo(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTattooGo __temp_me1)
    {
    }

    public static HxTattooGo instance()
    {
        if ((HxTattooGo.m_instance == null))
        {
            HxTattooGo.m_instance = new HxTattooGo();
        }

        return HxTattooGo.m_instance;
    }

    public static HxTattooGo m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Tattoo) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
