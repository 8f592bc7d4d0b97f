/*
 * Handles the buttons inside a group-buy list entry, plus the panel's Receive and Explain buttons,
 * and dispatches on ButtonName. Hero data comes from the GroupBuyItem on the parent object. The
 * page number comes from the GroupBuy_CreateList two levels up. Buy opens the purchase dialog.
 * Active and Receive post requests to main_on_event. Explain and HeroExplain open their windows
 * and then notify them. on_button_click handles all five names, while on_release handles only
 * Receive and Explain.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuy_Button : MonoBehaviour
{
public Transform GroupBuyHero;

public Transform GroupBuyExplain;

public Transform GroupBuy_HeroExplain;

public string ButtonName;

private Transform groupBuyHero;

public virtual void  on_button_click (){
Transform obj = base.gameObject.transform.parent;
// The parent is assumed to be a list entry created by GroupBuy_CreateList, which is where
// HeroItemInfo gets set.
GroupBuyItem temp_gesture = (GroupBuyItem)obj.gameObject.GetComponent("GroupBuyItem");
GroupBuy_CreateList tempGroupBuyCreateList = null;
DynamicObject tempParam01 = new DynamicObject();
DynamicObject tempData = new DynamicObject();
Reflect.setField(tempData, "EventType", "click");
Reflect.setField(tempData, "EventNode", "GroupBuy");
Reflect.setField(tempData, "EventFrom", "UIGroupBuy");
Reflect.setField(tempData, "EventParam", null);
if (this.ButtonName == "Receive")
{
Reflect.setField(tempData, "EventThingsName", "Receive");
NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tempData);
}
else
{
if (this.ButtonName == "Buy")
{
tempGroupBuyCreateList = (GroupBuy_CreateList)this.transform.parent.parent.GetComponent("GroupBuy_CreateList");
// The dialog has to exist before the notifications below are posted. Otherwise its components
// would not yet be registered as observers for on_HeroItemInfo and on_GroupBuyHeroShowClose.
groupBuyHero = (Transform)UnityEngine.Object.Instantiate(this.GroupBuyHero);
// Reaches GroupBuyHero_Button on the dialog's buttons, so that Confirm can later report the
// current page.
this.groupBuyHero.BroadcastMessage("getCurrentPages", tempGroupBuyCreateList.CurrentPage);
NotificationCenter.DefaultCenter().PostNotification(this, "on_HeroItemInfo", temp_gesture.HeroItemInfo);
Reflect.setField(tempData, "EventThingsName", "Show");
// Posted last, so the dialog already shows the hero data when its show animation starts.
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyHeroShowClose", tempData);
}
else
{
if (this.ButtonName == "Active")
{
tempGroupBuyCreateList = (GroupBuy_CreateList)this.transform.parent.parent.GetComponent("GroupBuy_CreateList");
// Active skips any dialog and sends the activation request straight to the main handler, with the
// same SampleId and CurPage fields that Confirm uses.
string tempSampleId = (string)RuntimeServices.Coerce(Reflect.field(temp_gesture.HeroItemInfo, "SampleId"), typeof(string));
Reflect.setField(tempParam01, "SampleId", tempSampleId);
Reflect.setField(tempParam01, "CurPage", tempGroupBuyCreateList.CurrentPage);
Reflect.setField(tempData, "EventThingsName", "Active");
Reflect.setField(tempData, "EventParam", tempParam01);
NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tempData);
}
else
{
if (this.ButtonName == "Explain")
{
UnityEngine.Object.Instantiate(this.GroupBuyExplain);
Reflect.setField(tempData, "EventThingsName", "Show");
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyExplainShowClose", tempData);
}
else
{
if (this.ButtonName == "HeroExplain")
{
// The click layer is raised here directly, because this window is not opened through a Show
// notification.
ClickLayer.NowClickLayer = 2;
UnityEngine.Object.Instantiate(this.GroupBuy_HeroExplain);
NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGroupBuy_HeroExplain_Init", temp_gesture.HeroItemInfo);
}
}
}
}
}
}

/// <summary>
/// The release path covers only Receive and Explain. Buy, Active and HeroExplain respond only
/// through on_button_click.
/// </summary>
public virtual void  on_release (){
DynamicObject temp_data = new DynamicObject();
Reflect.setField(temp_data, "EventType", "click");
Reflect.setField(temp_data, "EventNode", "GroupBuy");
Reflect.setField(temp_data, "EventFrom", "UIGroupBuy");
Reflect.setField(temp_data, "EventParam", null);
if (this.ButtonName == "Receive")
{
Reflect.setField(temp_data, "EventThingsName", "Receive");
NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", temp_data);
}
else
{
if (this.ButtonName == "Explain")
{
UnityEngine.Object.Instantiate(this.GroupBuyExplain);
Reflect.setField(temp_data, "EventThingsName", "Show");
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyExplainShowClose", temp_data);
}
}
}

public virtual void  Main (){
}
}
