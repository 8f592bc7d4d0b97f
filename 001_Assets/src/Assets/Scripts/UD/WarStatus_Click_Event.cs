/*
 * On release, acts on ClickName: warStatuHide posts hide on on_WarStatus_Show_Hide, which
 * WarStatus_Show_Hide answers by animating out and destroying its object.
 */
using System;
using UnityEngine;

[Serializable]
public class WarStatus_Click_Event : MonoBehaviour
{
    public string ClickName;

    public WarStatus_Click_Event()
    {
    }

    public virtual void on_release()
    {
        haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();

            switch (ClickName)
            {
                // CloseTip returns at once without posting, as does any unknown name through
                // default.
                case "CloseTip": return ;
                case "warStatuHide":
                    // The shown handler reads only EventThingsName; the other fields are passed
                    // along unchanged.
                    Reflect.setField(ev, "EventType", "click");
                    Reflect.setField(ev, "EventNode", "Menu");
                    Reflect.setField(ev, "EventFrom", "UIDiscountShop");
                    Reflect.setField(ev, "EventThingsName", "hide");
                    Reflect.setField(ev, "EventParam", null);

                    NotificationCenter.DefaultCenter().PostNotification(this, "on_WarStatus_Show_Hide", ev);
                    break;

                default: break;
            }
    }

    public virtual void Main()
    {
    }
}
