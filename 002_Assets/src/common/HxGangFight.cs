using System;
using haxe.lang;

// The gang fight: while its panel is open (openPanel 2) the main scene camera is left as it is.
public class HxGangFight : haxe.lang.HxObject
{
    public HxGangFight()
    {
        HxGangFight.__hx_ctor(this);
    }

    public HxGangFight(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGangFight __temp_me1)
    {
    }

    public static HxGangFight instance()
    {
        if ((HxGangFight.m_instance == null))
        {
            HxGangFight.m_instance = new HxGangFight();
        }

        return HxGangFight.m_instance;
    }

    public static HxGangFight m_instance;

    public int openPanel;
}
