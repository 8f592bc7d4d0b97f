using System;
using haxe.lang;

// The game server's message codes (HxMain.php_in hands each answer to its handler by code).
public class HxMessageCode : haxe.lang.HxObject
{
    public HxMessageCode(haxe.lang.EmptyObject empty) {}

    public static string USER_TOLLGATE_DATA = "2001";

    public static string D_PROPS_GET_BUFF = "3001";

    public static string U_DRUG_GET_BUFF = "3002";

    public static string U_DRUG_DURATION_TIMEOUT = "3003";

    public static string U_DEIFY_EQUIP = "4001";

    public static string U_REFINE_EQUIP = "4002";

    public static string U_TIME_EQUIP = "4003";

    public static string D_GET_STRENG_TIME = "4004";

    public static string D_GET_SWEEP_TIME = "4101";

    public static string U_SWEEP = "4102";

    public static string U_SWEEP_CLEAR_TIME = "4103";

    public static string D_GET_BAG = "4201";

    public static string TASK_LIST = "6101";

    public static string TASK_FINISH = "6102";

    public static string TASK_DAILY_COMPLETE = "6103";

    public static string U_GET_LEVEL_GIFT = "6201";
    public static string D_VIP_TABLE = "7701";

    public static string U_VIP_TABLE_TURN = "7702";

    public static string D_DIAMONDS_TABLE = "7801";

    public static string U_DIAMONDS_TABLE_TURN = "7802";

    public static string D_STAMINA_INFO = "1201";

    public static string U_BUY_STAMINA = "1202";

    public static string D_HEALTH_INFO = "1203";

    public static string U_BUY_HEALTH = "1204";

    public static string U_BUY_HP = "1205";

    public static string U_USE_GOODS = "4202";

    public static string U_SELL_GOODS = "4203";

    public static string U_HERO_STAR_UP = "4501";

    public static string U_WEAR_TITLE = "4502";

    public static string D_GET_KNIGHT = "5601";

    public static string U_ACTIVE_KNIGHT = "5602";

    public static string U_INHERIT_KNIGHT = "5603";

    public static string U_UPGRADE_KNIGHT = "5604";

    public static string D_GET_QUALITY = "5801";

    public static string U_QUALITY_LVUP = "5802";

    public static string D_GET_MAIL = "2501";

    public static string U_READ_MAIL = "2502";
    public static string D_GET_RANKING = "1301";
    public static string D_TATTOO = "1401";

    public static string U_TATTOO_TURN = "1402";

    public static string U_TATTOO_BUY = "1403";

    public static string U_TATTOO_CHANGE = "1404";
    public static string D_STORE_GOODS = "1901";

    public static string U_STORE_BUY = "1902";

    public static string D_DISCOUNT_GOODS = "5301";

    public static string U_DISCOUNT_BUY = "5302";

    public static string D_OPEN_GIFT = "1701";

    public static string U_GAIN_GIFT = "1702";

    public static string D_GET_TOLLGATE_REWARD = "2401";

    public static string U_GET_TOLLGATE_REWARD = "2402";

    public static string U_SET_LINEUP = "0401";

    public static string U_DUPLICATE_FIGHT = "1601";

    public static string U_STRENGTH_HERO_FIGHT = "5901";

    public static string D_GATHER_HERO = "0301";

    public static string U_GATHER_BUY_HERO = "0302";

    public static string U_GATHER_HERO_FIGHT = "0303";

    public static string U_GATHER_STAR_UP = "0304";
    public static string D_GROUP_BUY = "4011";

    public static string U_GROUP_BUY = "4012";

    public static string U_GROUP_BUY_ACTIVE = "4013";

    public static string U_GROUP_BUY_RECEIVE = "4014";

    public static string D_SUPPRESS = "3901";

    public static string U_SUPPRESS_AUTO = "3902";
    public static string D_ANSWER_QUESTION = "2801";

    public static string U_ANSWER = "2802";
    public static string D_ACTIVITY_LIST = "2901";

    public static string D_GET_POINT_HERO = "7201";

    public static string U_START_POINT_HERO = "7202";

    public static string U_CHANGE_POINT_HERO = "7203";

    public static string U_POINT_HERO_REWARD = "7204";

    public static string D_DRUG_SOUL = "6001";

    public static string D_DRUG_HEART = "6002";

    public static string U_DRUG_HEART_UP = "6003";

    public static string D_TIANMING = "6004";

    public static string U_TIANMING_UP = "6005";

    public static string D_BOSS_BATTLE = "3301";

    public static string U_BOSS_CHALLENGE = "3302";

    public static string U_BOSS_SPEED_UP = "3303";

    public static string D_GHOSTLANDS = "7301";

    public static string U_GHOSTLANDS_CHAPTER = "7302";

    public static string U_GHOSTLANDS_ENTER = "7303";

    public static string D_GHOSTLANDS_RANK = "7304";

    public static string U_GHOSTLANDS_BUY = "7305";
}
