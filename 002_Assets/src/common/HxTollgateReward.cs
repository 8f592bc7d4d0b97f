using System;
using haxe.lang;

// The gate (tollgate) rewards: the main menu opens their window.
public class HxTollgateReward : haxe.lang.HxObject
{
    public HxTollgateReward()
    {
        HxTollgateReward.__hx_ctor(this);
    }

    public HxTollgateReward(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTollgateReward __temp_me1)
    {
    }

    public static HxTollgateReward instance()
    {
        if ((HxTollgateReward.m_instance == null))
        {
            HxTollgateReward.m_instance = new HxTollgateReward();
        }

        return HxTollgateReward.m_instance;
    }

    public static HxTollgateReward m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GameLevelsReward) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
