using System;
using haxe.lang;

// The soul change: the main menu opens its window.
public class HxSoul : haxe.lang.HxObject
{
    public HxSoul()
    {
        HxSoul.__hx_ctor(this);
    }

    public HxSoul(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSoul __temp_me1)
    {
    }

    public static HxSoul instance()
    {
        if ((HxSoul.m_instance == null))
        {
            HxSoul.m_instance = new HxSoul();
        }

        return HxSoul.m_instance;
    }

    public static HxSoul m_instance;

    public virtual void OpenPanel()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_SoulChange) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
