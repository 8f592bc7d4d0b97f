using System;
using haxe.lang;

// The mail: the main menu opens its window.
public class HxMailPanel : haxe.lang.HxObject
{
    public HxMailPanel()
    {
        HxMailPanel.__hx_ctor(this);
    }

    public HxMailPanel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMailPanel __temp_me1)
    {
    }

    public static HxMailPanel instance()
    {
        if ((HxMailPanel.m_instance == null))
        {
            HxMailPanel.m_instance = new HxMailPanel();
        }

        return HxMailPanel.m_instance;
    }

    public static HxMailPanel m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Mail) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
