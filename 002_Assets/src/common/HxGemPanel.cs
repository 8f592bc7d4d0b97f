using System;
using haxe.lang;

// The gem inlay: the main menu opens its window.
public class HxGemPanel : haxe.lang.HxObject
{
    public HxGemPanel()
    {
        HxGemPanel.__hx_ctor(this);
    }

    public HxGemPanel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGemPanel __temp_me1)
    {
    }

    public static HxGemPanel instance()
    {
        if ((HxGemPanel.m_instance == null))
        {
            HxGemPanel.m_instance = new HxGemPanel();
        }

        return HxGemPanel.m_instance;
    }

    public static HxGemPanel m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GemPanel) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
