/*
 * Sits on the buttons of the hero purchase dialog and dispatches by ButtonName. Confirm reads the
 * hero record from the GroupBuyHero component two parents up. It posts a Buy request to
 * main_on_event, carrying the hero's SampleId and the page number, and then posts Hide to close
 * the dialog. Any other name only closes the dialog. The page number arrives through
 * getCurrentPages, which GroupBuy_Button broadcasts when it creates the dialog.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuyHero_Button : MonoBehaviour
{
public Transform GroupBuy;

public string ButtonName;

/// <summary>
/// Holds 0 until getCurrentPages is called. It is sent with the Buy request so the main handler
/// knows which list page was shown.
/// </summary>
private int CurPage;

public virtual void  on_release (){
DynamicObject tempParam01 = new DynamicObject();
DynamicObject temp_data = new DynamicObject();
Reflect.setField(temp_data, "EventType", "click");
Reflect.setField(temp_data, "EventNode", "GroupBuy");
Reflect.setField(temp_data, "EventFrom", "UIGroupBuy");
if (this.ButtonName == "Confirm")
{
GroupBuyHero temp_parent = (GroupBuyHero)this.transform.parent.parent.GetComponent("GroupBuyHero");
DynamicObject tempHeroItemInfo = temp_parent.HeroItemInfo;
string sampleId = (string)RuntimeServices.Coerce(Reflect.field(tempHeroItemInfo, "SampleId"), typeof(string));
Reflect.setField(tempParam01, "SampleId", sampleId);
Reflect.setField(tempParam01, "CurPage", this.CurPage);
Reflect.setField(temp_data, "EventThingsName", "Buy");
Reflect.setField(temp_data, "EventParam", tempParam01);
NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", temp_data);
// The same event object is reused. Only EventThingsName changes, so the Hide notification still
// carries the Buy parameters in EventParam.
Reflect.setField(temp_data, "EventThingsName", "Hide");
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyHeroShowClose", temp_data);
}
else
{
// Non-confirm buttons clear EventParam explicitly, because the close handler only reads
// EventThingsName.
Reflect.setField(temp_data, "EventParam", null);
Reflect.setField(temp_data, "EventThingsName", "Hide");
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyHeroShowClose", temp_data);
}
}

public virtual void  getCurrentPages (int _v)
{
this.CurPage = _v;
}

public virtual void  Main (){
}
}
