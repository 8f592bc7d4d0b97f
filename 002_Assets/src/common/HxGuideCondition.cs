using System;
using haxe.lang;

// The new-player guide's conditions: what a player did (ACT_*) and with what (PARAMS_*), as the logic reports
// them to HxNewGuide.listenerGuide and as the guide table (sh_guide: actEvent, referParams, backAct, backParams)
// names them. PARAMS_CUSTOM with PARAMS_NEXT / PARAMS_BACK is the plain "go on" / "go back" of a guide step.
public class HxGuideCondition : haxe.lang.HxObject
{
    public HxGuideCondition(haxe.lang.EmptyObject empty) {}

    static HxGuideCondition()
    {
        HxGuideCondition.ACT_QUEST_TO_FINISH_STATUS = 1;
        HxGuideCondition.ACT_CLICK_OPEN_MENU = 2;
        HxGuideCondition.ACT_PANEL_WORLD_MAP = 3;
        HxGuideCondition.ACT_PANEL_MAP_LEVEL = 4;
        HxGuideCondition.ACT_PANEL_LINEUP_TOLLGATE = 5;
        HxGuideCondition.ACT_TURN_GAIN_TATTOO = 6;
        HxGuideCondition.ACT_HERO_LINEUP = 7;
        HxGuideCondition.ACT_CLICK_GOODS = 8;
        HxGuideCondition.ACT_PANEL_FORCE = 9;
        HxGuideCondition.ACT_PANEL_LEGEND_COPY_OPEN = 10;
        HxGuideCondition.ACT_SHAO_DANG = 23;
        HxGuideCondition.PARAMS_CUSTOM = 100;
        HxGuideCondition.PARAMS_NEXT = 101;
        HxGuideCondition.PARAMS_BACK = 102;
        HxGuideCondition.PARAMS_OPEN_PANEL = 103;
        HxGuideCondition.PARAMS_CLOSE_PANEL = 104;
    }

    public static int ACT_QUEST_TO_FINISH_STATUS;

    public static int ACT_CLICK_OPEN_MENU;

    public static int ACT_PANEL_WORLD_MAP;

    public static int ACT_PANEL_MAP_LEVEL;

    public static int ACT_PANEL_LINEUP_TOLLGATE;

    public static int ACT_TURN_GAIN_TATTOO;

    public static int ACT_HERO_LINEUP;

    public static int ACT_CLICK_GOODS;

    public static int ACT_PANEL_FORCE;

    public static int ACT_PANEL_LEGEND_COPY_OPEN;

    public static int ACT_SHAO_DANG;

    public static int PARAMS_CUSTOM;

    public static int PARAMS_NEXT;

    public static int PARAMS_BACK;

    public static int PARAMS_OPEN_PANEL;

    public static int PARAMS_CLOSE_PANEL;
}
