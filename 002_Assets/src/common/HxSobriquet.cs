using System;
using haxe.lang;

// The sobriquet (its screen is the Wing window, whose scripts send EventNode Sobriquet): the main menu opens it.
public class HxSobriquet : haxe.lang.HxObject
{
    public HxSobriquet()
    {
        HxSobriquet.__hx_ctor(this);
    }

    public HxSobriquet(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSobriquet __temp_me1)
    {
    }

    public static HxSobriquet instance()
    {
        if ((HxSobriquet.m_instance == null))
        {
            HxSobriquet.m_instance = new HxSobriquet();
        }

        return HxSobriquet.m_instance;
    }

    public static HxSobriquet m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Wing) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
