/*
 * Plain static int fields set where they are declared. Callers pass one as WinId to
 * HxCreate.Create and compare it again when the window reports back, as HxTurnTable.UICreated
 * does. The values are not in numeric order and skip some numbers, but no two fields share a
 * value.
 */
using System;
using haxe.lang;

// The windows that HxCreate opens; each id is the one Create_Perfab loads that window's view for.
public class HxWinIds : haxe.lang.HxObject
{
    /// <summary>
    /// The class holds only static fields, and its one constructor takes EmptyObject.
    /// </summary>
    public HxWinIds(haxe.lang.EmptyObject empty) {}

    public static int WIN_GatherHero = 3;

    public static int WIN_BattleArray = 4;

    public static int WIN_BlackShop = 5;

    public static int WIN_FireFighting = 6;

    public static int WIN_People_Property = 2;

    public static int WIN_Bag = 7;

    public static int WIN_Strengthen = 8;

    public static int WIN_HangUp = 9;

    public static int WIN_Sweep = 10;

    public static int WIN_Tong_Page = 11;

    public static int WIN_Ranking = 12;

    public static int WIN_Tattoo = 14;

    public static int WIN_ServicePacks = 17;

    public static int WIN_Market = 19;

    public static int WIN_SelectWarCamp = 20;

    /// <summary>
    /// HxWorldMap.MenuOpen opens this one, the world map.
    /// </summary>
    public static int WIN_GameLevels = 21;

    public static int WIN_Daily = 22;

    public static int WIN_MoneyTree = 23;

    /// <summary>
    /// HxTollgateReward.MenuOpen opens this one.
    /// </summary>
    public static int WIN_GameLevelsReward = 24;

    public static int WIN_Mail = 25;

    public static int WIN_Answer = 28;

    public static int WIN_Activity = 29;

    public static int WIN_GemPanel = 32;

    public static int WIN_Zodia = 34;

    public static int WIN_SenceDialogue = 35;

    public static int WIN_Setting = 36;

    public static int WIN_Grip = 38;

    public static int WIN_PutDown = 39;

    public static int WIN_GroupBuy = 40;

    public static int WIN_SignActivity = 41;

    public static int WIN_GameNewMenu = 43;

    public static int WIN_OnLinePackage = 44;

    public static int WIN_RechargePackage = 45;

    public static int WIN_Recharge = 47;

    public static int WIN_LimitActivity = 52;

    public static int WIN_DiscountStores = 53;

    public static int WIN_SoulChange = 55;

    public static int WIN_Wing = 56;

    public static int WIN_Maze = 57;

    public static int WIN_TianMing = 58;

    public static int WIN_DanSoul = 60;

    public static int WIN_Loyalty = 61;

    /// <summary>
    /// HxTurnTable.turntableInit opens this one.
    /// </summary>
    public static int WIN_TurnTable = 64;

    public static int WIN_BecomeStrong = 65;

    public static int WIN_CrossWar = 67;

    public static int WIN_Artifact = 71;

    public static int WIN_CheckHero = 72;

    public static int WIN_Ghostlands = 73;

    public static int WIN_TaskReward = 76;

    /// <summary>
    /// HxTurnTable.UICreated tells the two table windows apart by comparing WinId with this value
    /// and WIN_DiamondsTable, so these two must stay different.
    /// </summary>
    public static int WIN_VipTable = 77;

    public static int WIN_DiamondsTable = 78;

    /// <summary>
    /// From here on the fields are in no numeric order (66, 49, 16 and so on), so check the whole
    /// list for a number before adding one.
    /// </summary>
    public static int WIN_PointGift = 66;

    public static int WIN_BagReel = 49;

    public static int WIN_BeforeBattlePrepare = 16;

    public static int WIN_StrengthHero = 59;

    public static int WIN_GatherHeroBattleArray = 13;

    public static int WIN_GatherSuccess = 37;
    public static int WIN_CheckEquip = 31;

    public static int WIN_Chat = 46;

    public static int WIN_GemSuccinct = 50;
    public static int WIN_Tong_Invite = 48;
    public static int WIN_ChargeDart = 62;

    public static int WIN_EscortCarEnd = 68;
    public static int WIN_WarCamp = 18;
    public static int WIN_BossBattle = 33;
    public static int WIN_GangFight = 69;
}
