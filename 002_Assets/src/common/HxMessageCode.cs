/*
 * Gives each game server message code a name, written as a four-digit string. Senders such as
 * HxMaze call HxMessageManager.send with the name, not the digits. The value becomes
 * HxMessage.code and leaves as the "Code" field of the JSON that gcontent builds, so it travels as
 * text exactly as written here. The fields are public statics that take their values when the
 * class is first used. Nothing in this class ties a name to any behaviour; it only holds the
 * values.
 */
using System;
using haxe.lang;

// The game server's message codes (HxMain.php_in hands each answer to its handler by code).
public class HxMessageCode : haxe.lang.HxObject
{
    public HxMessageCode(haxe.lang.EmptyObject empty) {}

    /// <summary>
    /// Every value in this table has four digits, and, checked across the whole table, no two names
    /// share a value. If two names shared one, they would send the same code, and an answer matched
    /// by code could not tell them apart.
    /// </summary>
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

    /// <summary>
    /// The table is not in numeric order: 1201 comes after 7802 here. Find a code by searching for
    /// its value, not by its position, before choosing a new one.
    /// </summary>
    public static string D_STAMINA_INFO = "1201";

    public static string U_BUY_STAMINA = "1202";

    public static string D_HEALTH_INFO = "1203";

    public static string U_BUY_HEALTH = "1204";

    public static string U_BUY_HP = "1205";

    public static string U_USE_GOODS = "4202";

    public static string U_SELL_GOODS = "4203";

    public static string U_REEL_EQUIP = "4204";

    public static string U_TAKEOFF_EQUIP = "4205";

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

    public static string D_ROLE_EQUIP = "1302";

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

    /// <summary>
    /// The leading zero is kept because the code is a string: gcontent writes it as the JSON string
    /// "0401", where an int would have sent 401. The same holds for the 03xx, 05xx and 06xx
    /// entries.
    /// </summary>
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
    /// <summary>
    /// HxMaze sends this with the empty data "{}" both when its window is created and on
    /// RefreshMap. D_Maze tells the two answers apart only by whether its map was already set.
    /// </summary>
    public static string D_MAZE = "5701";

    /// <summary>
    /// HxMaze sends this with "{}" on PlayStart, and only while no walk is running and actionCount
    /// is above zero. The answer's move then advances HxMaze.current modulo the map's length: cell
    /// 28, move 5 on 30 cells gives (28 + 5) % 30 = 3.
    /// </summary>
    public static string U_MAZE_PLAY = "5702";

    /// <summary>
    /// Carries the cell reached as {"point":current}, built by joining strings; cell 7 gives
    /// {"point":7}. gcontent parses that text back before sending, so the data has to stay valid
    /// JSON.
    /// </summary>
    public static string U_MAZE_FIGHT = "5703";
    public static string D_GET_GEM = "3201";

    public static string U_GEM_INLAY = "3202";

    public static string U_GEM_TAKEOFF = "3203";

    public static string U_GEM_SELL = "3204";

    /// <summary>
    /// The digits do not follow the neighbouring names: this gem code is 5001, while the gem codes
    /// around it are 32xx. A code's first digits alone don't say which group of names it belongs
    /// with.
    /// </summary>
    public static string U_GEM_WASH = "5001";
    public static string D_GET_SOUL = "5501";

    public static string U_SOUL_CHANGE = "5502";

    public static string D_GET_ARTIFACT = "7101";

    public static string U_ARTIFACT_UPGRADE = "7102";
    public static string D_GANG_LIST = "1101";

    public static string U_GANG_APPLY = "1102";

    public static string U_GANG_CREATE = "1103";

    public static string D_GANG_INFO = "1111";

    public static string U_GANG_KICK = "1112";

    public static string U_GANG_LEADER = "1113";

    public static string U_GANG_LEAVE = "1114";

    public static string U_GANG_DELETE = "1115";

    public static string U_GANG_NOTICE = "1116";

    public static string U_GANG_SALARY = "1117";

    public static string U_GANG_INVITE = "1118";

    public static string U_GANG_APPLY_CLEAR = "1119";

    public static string D_GANG_DYNAMIC = "1121";

    public static string U_GANG_APPLY_DEAL = "1122";

    public static string D_GANG_WEIMING = "1131";

    public static string U_GANG_WEIMING_ACTIVE = "1132";

    public static string D_GANG_WUHON = "1141";

    public static string U_GANG_WUHON_STRENGTHEN = "1142";

    public static string D_GANG_DOJO = "1151";

    public static string U_DOJO_LVUP = "1152";

    public static string U_DOJO_GENERAL = "1153";

    public static string U_DOJO_HELP = "1154";

    public static string U_DOJO_REQUIRE_HELP = "1155";

    public static string U_DOJO_REFUSE_HELP = "1156";

    public static string U_DOJO_FIGHT = "1157";
    public static string D_BLACK_SHOP = "0501";

    public static string D_BLACK_SHOP_SHIPS = "0502";

    public static string U_BLACK_SHOP_OPEN = "0503";

    public static string U_BLACK_SHOP_MANAGE = "0504";

    public static string U_BLACK_SHOP_SPEED = "0505";

    public static string U_BLACK_SHOP_GAIN = "0506";

    public static string U_BLACK_SHOP_ROB = "0507";

    public static string U_BLACK_SHOP_REFRESH = "0508";

    public static string D_GRIP = "3801";

    public static string D_GRIP_SERVANTS = "3802";

    public static string U_GRIP_RECEIVE = "3803";

    public static string U_GRIP_RELEASE = "3804";

    public static string U_GRIP_PRESS = "3805";

    public static string U_GRIP_BY_NAME = "3806";

    public static string D_GRIP_SEARCH = "3807";

    public static string U_GRIP_DEKARON = "3808";

    public static string D_GRIP_HELPS = "3809";

    public static string D_GRIP_SAVES = "3810";

    public static string U_GRIP_HELP = "3811";

    public static string U_GRIP_SAVE = "3812";

    public static string U_GRIP_REVOLT = "3813";

    public static string U_GRIP_CAGE = "3814";
    public static string D_CHAT_LIST = "4601";

    public static string U_CHAT_SEND = "4602";

    public static string D_CHAT_FIND_PLAYER = "4603";

    /// <summary>
    /// 6202 comes straight after 6201, which belongs to a differently named constant. Codes with
    /// the same first two digits can therefore fall under different name groups, so check the whole
    /// table before numbering a new code in that range.
    /// </summary>
    public static string D_ESCORT_INFO = "6202";

    public static string U_ESCORT_JOIN = "6203";

    public static string U_ESCORT_HIT = "6204";

    public static string U_ESCORT_FIGHT = "6205";

    public static string U_ESCORT_CLEAR = "6206";

    public static string D_ESCORT_ACCOUNT = "6801";

    public static string U_ESCORT_DOUBLE = "6802";

    public static string D_FIRE_INFO = "0601";

    public static string D_FIRE_REPORT = "0602";

    public static string U_FIRE_DEKARON = "0603";

    public static string D_FIRE_VIEW = "0604";

    public static string U_FIRE_RECEIVE = "0605";

    public static string U_CHOOSE_CAMP = "1801";

    public static string D_WAR_CAMP = "1802";

    public static string U_WAR_CAMP_ATTACK = "1803";

    public static string U_WAR_CAMP_QUIT = "1804";

    public static string D_BOSS_BATTLE = "3301";

    public static string U_BOSS_CHALLENGE = "3302";

    public static string U_BOSS_SPEED_UP = "3303";

    public static string D_GHOSTLANDS = "7301";

    public static string U_GHOSTLANDS_CHAPTER = "7302";

    public static string U_GHOSTLANDS_ENTER = "7303";

    public static string D_GHOSTLANDS_RANK = "7304";

    public static string U_GHOSTLANDS_BUY = "7305";

    public static string U_GHOSTLANDS_REFRESH = "7306";

    public static string U_GHOSTLANDS_FIVE_STAR = "7307";

    public static string U_GHOSTLANDS_FIGHT = "7308";

    public static string U_GHOSTLANDS_LAYER_REWARD = "7309";

    public static string D_GHOSTLANDS_STAR_REWARD = "7310";

    public static string U_GHOSTLANDS_STAR_REWARD = "7311";

    /// <summary>
    /// 1161 and 1162 sit apart from the 1151–1157 block and from 1101–1142. Keeping each block's
    /// last two digits distinct is what stops the names from sharing a code.
    /// </summary>
    public static string D_GANG_FIGHT = "1161";

    public static string U_GANG_FIGHT_ATTACK = "1162";
}
