using System;
using haxe.lang;

// Pointing out a hero (the CheckHero window, whose scripts send EventNode PointHero): the main menu opens it.
public class HxPointHero : haxe.lang.HxObject
{
    public HxPointHero()
    {
        HxPointHero.__hx_ctor(this);
    }

    public HxPointHero(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxPointHero __temp_me1)
    {
    }

    public static HxPointHero instance()
    {
        if ((HxPointHero.m_instance == null))
        {
            HxPointHero.m_instance = new HxPointHero();
        }

        return HxPointHero.m_instance;
    }

    public static HxPointHero m_instance;

    public virtual void initPointHero()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_CheckHero) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
