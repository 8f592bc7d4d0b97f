using System;
using haxe.lang;

// The ranking: the main menu opens its window.
public class HxRanking : haxe.lang.HxObject
{
    public HxRanking()
    {
        HxRanking.__hx_ctor(this);
    }

    public HxRanking(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxRanking __temp_me1)
    {
    }

    public static HxRanking instance()
    {
        if ((HxRanking.m_instance == null))
        {
            HxRanking.m_instance = new HxRanking();
        }

        return HxRanking.m_instance;
    }

    public static HxRanking m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Ranking) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
