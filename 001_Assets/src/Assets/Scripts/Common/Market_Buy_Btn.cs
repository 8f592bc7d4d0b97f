/*
 * Turns a click on a market control into a main_on_event notification whose payload has five
 * fields: EventType click, EventNode Market, EventFrom, EventThingsName and EventParam, which is
 * set from ItemId. Market_cut_set and Market_Init fill ItemId before any click. A CheckInfo click
 * also posts layer code 15, which Market_Cut_Set_Layer_Change_For_Infocheck then applies.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable()]
public class Market_Buy_Btn : MonoBehaviour
{
    public GameObject ItemNumText;
    /// <summary>
    /// Typed as object because it holds either the ItemId field of a goods entry or, on the detail
    /// panel's confirm button, the chosen purchase quantity.
    /// </summary>
    public object ItemId;
    public string EventThingsName;
    public string EventFrom;

    public virtual void  on_release ()
    {
        if (EventThingsName == "Buy")
        {
            DynamicObject _obj = new DynamicObject();
            Reflect.setField(_obj, "EventType", "click");
            Reflect.setField(_obj, "EventNode", "Market");
            Reflect.setField(_obj, "EventFrom", EventFrom);
            Reflect.setField(_obj, "EventThingsName", EventThingsName);
            Reflect.setField(_obj, "EventParam", ItemId);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _obj);
        }
    }

    public virtual void  on_button_click ()
    {
        DynamicObject _obj = new DynamicObject();
        Reflect.setField(_obj, "EventType", "click");
        Reflect.setField(_obj, "EventNode", "Market");
        Reflect.setField(_obj, "EventFrom", EventFrom);
        Reflect.setField(_obj, "EventThingsName", EventThingsName);
        Reflect.setField(_obj, "EventParam", ItemId);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _obj);

        if (EventThingsName == "CheckInfo")
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "Market_Cut_Set_layer_change_for_infocheck", 15);
        }
    }
    public virtual void  Main ()
    {
    }
}
