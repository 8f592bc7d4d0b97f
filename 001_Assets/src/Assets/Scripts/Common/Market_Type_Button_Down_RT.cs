/*
 * Posts a main_on_event click from UIMarket with a null EventParam. Its EventThingsName is the
 * inspector-set ThingsName, which Market_Init compares against category names such as All or
 * Speed.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable()]
public class Market_Type_Button_Down_RT : MonoBehaviour
{
    public string ThingsName;
    public virtual void  on_release()
    {
        DynamicObject _obj = new DynamicObject();
        Reflect.setField(_obj, "EventType", "click");
        Reflect.setField(_obj, "EventNode", "Market");
        Reflect.setField(_obj, "EventFrom", "UIMarket");
        Reflect.setField(_obj, "EventThingsName", ThingsName);
        Reflect.setField(_obj, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _obj);
    }
    public virtual void  Main ()
    {
    }
}
