using System;
using haxe.lang;

// The player's gang (帮派) as the main menu's buff tips show it: the gang's prestige (威名) on a gate and
// the gang's additions. The gang's data come with the gang screens; until the player is in a gang both
// tips are empty (the menu then tells that there is no prestige).
public class HxGangPanel : haxe.lang.HxObject
{
    public HxGangPanel()
    {
        HxGangPanel.__hx_ctor(this);
    }

    public HxGangPanel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGangPanel __temp_me1)
    {
    }

    public static HxGangPanel instance()
    {
        if ((HxGangPanel.m_instance == null))
        {
            HxGangPanel.m_instance = new HxGangPanel();
        }

        return HxGangPanel.m_instance;
    }

    public static HxGangPanel m_instance;

    public virtual string getGateWeiMing(string gateId, haxe.lang.Null<bool> __temp_isTips)
    {
        return "";
    }

    public virtual string getGangAddition()
    {
        return "";
    }
}
