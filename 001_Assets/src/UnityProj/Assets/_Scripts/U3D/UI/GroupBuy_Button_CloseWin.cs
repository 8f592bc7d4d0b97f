/*
 * Posts a Hide event to main_on_event instead of to a window's own show/close channel, so closing
 * the whole group-buy panel is left to the main event handler.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuy_Button_CloseWin : MonoBehaviour
{
public virtual void on_release (){
DynamicObject tempData = new DynamicObject();
Reflect.setField(tempData, "EventType", "click");
Reflect.setField(tempData, "EventNode", "GroupBuy");
Reflect.setField(tempData, "EventFrom", "UIGroupBuy");
Reflect.setField(tempData, "EventThingsName", "Hide");
Reflect.setField(tempData, "EventParam", null);
NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tempData);
}

public virtual void  Main (){
}
}
