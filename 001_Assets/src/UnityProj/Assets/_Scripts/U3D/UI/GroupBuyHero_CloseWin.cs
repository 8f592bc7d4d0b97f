/*
 * Posts a Hide event on on_GroupBuyHeroShowClose when released, which makes the hero purchase
 * dialog play its hide animation and then destroy itself.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuyHero_CloseWin : MonoBehaviour
{
public virtual void on_release (){
DynamicObject temp_data = new DynamicObject();
Reflect.setField(temp_data, "EventType", "click");
Reflect.setField(temp_data, "EventNode", "GroupBuy");
Reflect.setField(temp_data, "EventFrom", "UIGroupBuy");
Reflect.setField(temp_data, "EventParam", null);
Reflect.setField(temp_data, "EventThingsName", "Hide");
NotificationCenter.DefaultCenter().PostNotification(this, "on_GroupBuyHeroShowClose", temp_data);
}
public virtual void  Main (){
}
}
