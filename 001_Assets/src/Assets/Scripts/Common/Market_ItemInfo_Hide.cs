/*
 * Posts a main_on_event click from UIMarketInfo with EventThingsName Hide and a null EventParam,
 * using the same payload shape as the other market buttons.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable()]
public class Market_ItemInfo_Hide : MonoBehaviour
{
    public virtual void  on_release ()
    {
        haxe.lang.DynamicObject _obj = new haxe.lang.DynamicObject();
        Reflect.setField(_obj, "EventType", "click");
        Reflect.setField(_obj, "EventNode", "Market");
        Reflect.setField(_obj, "EventFrom", "UIMarketInfo");
        Reflect.setField(_obj, "EventThingsName", "Hide");
        Reflect.setField(_obj, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _obj);
    }
    public virtual void  Main ()
    {
    }
}
