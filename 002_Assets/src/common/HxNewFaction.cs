using System;
using haxe.lang;

// Choosing a war camp (faction): the main menu opens its window.
public class HxNewFaction : haxe.lang.HxObject
{
    public HxNewFaction()
    {
        HxNewFaction.__hx_ctor(this);
    }

    public HxNewFaction(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxNewFaction __temp_me1)
    {
    }

    public static HxNewFaction instance()
    {
        if ((HxNewFaction.m_instance == null))
        {
            HxNewFaction.m_instance = new HxNewFaction();
        }

        return HxNewFaction.m_instance;
    }

    public static HxNewFaction m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_SelectWarCamp) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
