/*
 * When released, posts a "Hide" click event to the default NotificationCenter under
 * "main_on_event". The event names MsgType as the node and "UI" followed by MsgFrom as the source;
 * both are "Battle_Array" unless changed on the component.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using haxe.lang;



[Serializable]
public class Page_Hide_Send_Msg : MonoBehaviour
{
    public string MsgType;
    public string MsgFrom;
    public Page_Hide_Send_Msg()
    {
        MsgType = "Battle_Array";
        MsgFrom = "Battle_Array";
    }
    public virtual void on_release()
    {
        this.send_close_window_msg();
    }

    public virtual void send_close_window_msg()
    {
        DynamicObject param = new DynamicObject();
        Reflect.setField(param, "EventType", "click");
        Reflect.setField(param, "EventNode", this.MsgType);
        Reflect.setField(param, "EventFrom", RuntimeServices.op_Addition("UI", this.MsgFrom));
        Reflect.setField(param, "EventThingsName", "Hide");
        Reflect.setField(param, "EventParam", string.Empty);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", param);
    }
}
