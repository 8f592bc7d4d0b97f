/*
 * Maps the icon's StringName to a window name for EventFrom and posts a Menu click to
 * main_on_event.
 */
using System;
using UnityEngine;
using haxe.lang;

//主界面菜单图标：点击后打开 StringName 对应的功能（HxMainMenu 按 EventFrom 分发）
[Serializable]
public class Menu_Menu_Frame_SH : MonoBehaviour
{
public string StringName;

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Menu");
  // EventFrom, not EventThingsName, selects the window to open; the action is always Show.
  Reflect.setField(_data, "EventFrom", event_from(StringName));
  Reflect.setField(_data, "EventThingsName", "Show");
  Reflect.setField(_data, "EventParam", null);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}

/// <summary>
/// Each listed name returns a fixed window name. Any other name falls back to "UI" plus the name,
/// so Ranking gives UIRanking, while Bag gives UIMenuBagFrame and not UIBag.
/// </summary>
private static string event_from(string _name){
  switch(_name){
    case "Tattoo": return "UIMenuTattoo";
    case "Tong": return "UITongPanel";
    case "HangUp": return "UIMenuHangUp";
    case "Strengthen": return "UIMenuStrengthen";
    case "Bag": return "UIMenuBagFrame";
    case "FireFighting": return "UIMenuFireFight";
    case "BlackShop": return "UIMenuBlackShop";
    case "BattleArray": return "UIMenuLineUp";
    case "GatherHero": return "UIMenuGatherHero";
    case "PeopleProperty": return "UIMenuPeopleProperty";
    case "Putdown": return "UISuppress";
    case "MoneyTree": return "UIMenuMoneyTree";
    case "Market": return "UIMenuMarket";
    case "Grouppurchase": return "UIGroupBuy";
    case "OnLinePackage": return "UIOnlineReward";
    case "Daily": return "UIMenuDaily";
    case "ServicePacks": return "UIMenuServicePacks";
    case "DiscountStores": return "UIDiscountShop";
    case "VIPTable": return "UIVipTable";
    case "SoulChange": return "UISoul";
    case "Ghostlands": return "UIGhostLands";
    // The icon name and the window name differ here: Wing opens UIMenuNickName.
    case "Wing": return "UIMenuNickName";
    case "Mail": return "UIMenuMail";
    case "Sweep": return "UIMenuSweep";
    default: return "UI" + _name; //Ranking, Activity, Zodia, GemPanel, Maze, Artifact, ...
  }
}
}
