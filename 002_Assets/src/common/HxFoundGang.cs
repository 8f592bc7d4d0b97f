using System;
using haxe.lang;

// The gang (tong): the main menu opens its page and hears when the page hides.
public class HxFoundGang : haxe.lang.HxObject
{
    public HxFoundGang()
    {
        HxFoundGang.__hx_ctor(this);
    }

    public HxFoundGang(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxFoundGang __temp_me1)
    {
    }

    public static HxFoundGang instance()
    {
        if ((HxFoundGang.m_instance == null))
        {
            HxFoundGang.m_instance = new HxFoundGang();
        }

        return HxFoundGang.m_instance;
    }

    public static HxFoundGang m_instance;

    public virtual void ClickGang()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Tong_Page) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // The gang page has hidden itself; its own screen comes in a later issue.
    public virtual void ClosePanel()
    {
    }

    public virtual void UICreated(object Mark)
    {
    }
}
