/*
 * Builds a click event whose EventThingsName is Hide and posts it on the
 * on_GroupBuyExplainShowClose channel when the button is released. The explain window's show/close
 * handler answers it by playing the hide animation and removing the window.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuyExplain_Button : MonoBehaviour
{
public virtual void on_release (){
DynamicObject temp_data = new DynamicObject();
Reflect.setField(temp_data, "EventType", "click");
Reflect.setField(temp_data, "EventNode", "GroupBuy");
Reflect.setField(temp_data, "EventFrom", "UIGroupBuy");
Reflect.setField(temp_data, "EventThingsName", "Hide");
Reflect.setField(temp_data, "EventParam", null);
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyExplainShowClose", temp_data);
}

public virtual void  Main (){
}
}
