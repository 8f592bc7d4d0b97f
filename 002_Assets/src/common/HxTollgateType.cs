using System;
using haxe.lang;

// A tollgate's pass status (how far the player has got in it) and the difficulties that enter it.
// A gate the player has reached is LEVEL_NORMAL (open), then one step up for each difficulty passed:
// LEVEL_PASS once EASY is passed, then NORMAL, then HARD.
public class HxTollgateType : haxe.lang.HxObject
{
    public HxTollgateType()
    {
        HxTollgateType.__hx_ctor(this);
    }

    public HxTollgateType(haxe.lang.EmptyObject empty) {}

    static HxTollgateType()
    {
        HxTollgateType.LEVEL_NORMAL = 1;
        HxTollgateType.LEVEL_PASS = 2;
    }

    public static void __hx_ctor(HxTollgateType __temp_me1)
    {
    }

    public static int LEVEL_NORMAL;

    public static int LEVEL_PASS;

    // The pass status a difficulty (as the gate-select window and the server name it) needs to be entered.
    public static int getLevelByServer(string diff)
    {
        if (( diff == "EASY" ))
        {
            return HxTollgateType.LEVEL_NORMAL;
        }
        else if (( diff == "NORMAL" ))
        {
            return HxTollgateType.LEVEL_PASS;
        }
        else
        {
            return ( HxTollgateType.LEVEL_PASS + 1 );
        }
    }
}
