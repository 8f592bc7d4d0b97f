using System;
using haxe.lang;

// The system settings: the main menu opens their window.
public class HxSystemConfigure : haxe.lang.HxObject
{
    public HxSystemConfigure()
    {
        HxSystemConfigure.__hx_ctor(this);
    }

    public HxSystemConfigure(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSystemConfigure __temp_me1)
    {
    }

    public static HxSystemConfigure instance()
    {
        if ((HxSystemConfigure.m_instance == null))
        {
            HxSystemConfigure.m_instance = new HxSystemConfigure();
        }

        return HxSystemConfigure.m_instance;
    }

    public static HxSystemConfigure m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Setting) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // After the purse changes: refreshes the player info on the settings page, whose screen comes with its window in a later issue.
    public virtual void refreshUserInfo(haxe.lang.Null<int> type)
    {
    }

    public virtual void UICreated(object Mark)
    {
    }
}
