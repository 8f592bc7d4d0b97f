/*
 * Turns the release of a wing panel button into a click event. It names the event after
 * ThingsName, renames or adds a parameter for the known names, and for some names posts extra
 * notifications first. Every path ends by posting the event to both on_HxWing_switch_show and
 * main_on_event.
 */
using System;
using UnityEngine;

[Serializable]
public class Wing_Btn_Down_RT : MonoBehaviour
{
    /// <summary>
    /// Selects the branch; a name that matches none is sent as it is, with no EventParam field set.
    /// </summary>
    public string ThingsName;

    public virtual void on_release()
    {
        haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
        Reflect.setField(dynamicObject, "EventType", "click");
        Reflect.setField(dynamicObject, "EventNode", "Sobriquet");
        Reflect.setField(dynamicObject, "EventFrom", "UISobriquet");
        Reflect.setField(dynamicObject, "EventThingsName", ThingsName);
        string thingsName = ThingsName;
        // "Hide" also posts on_HxWingShowClose before the two shared posts below.
        if (thingsName == "Hide")
        {
            Reflect.setField(dynamicObject, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "on_HxWingShowClose", dynamicObject);
        }
        else if (thingsName == "W_wing")
        {
            Reflect.setField(dynamicObject, "EventThingsName", "Wing");
            Reflect.setField(dynamicObject, "EventParam", null);
        }
        else if (thingsName == "W_upgrade")
        {
            Reflect.setField(dynamicObject, "EventThingsName", "Upgrade");
            Reflect.setField(dynamicObject, "EventParam", null);
        }
        else if (thingsName == "W_cc")
        {
            Reflect.setField(dynamicObject, "EventThingsName", "Inherit");
            Reflect.setField(dynamicObject, "EventParam", null);
        }
        else if (thingsName == "W_btn_upgrade")
        {
            // EventParam is left unset in this branch; the wing id goes out separately through
            // setSelectIndex.
            Reflect.setField(dynamicObject, "EventThingsName", "Upgrade");
            // Expects a WingHuaBanItem_click component on the button's parent.
            WingHuaBanItem_click wingHuaBanItem_click = (WingHuaBanItem_click)transform.parent.GetComponent(typeof(WingHuaBanItem_click));
            NotificationCenter.DefaultCenter().PostNotification(this, "setSelectIndex", wingHuaBanItem_click.Wing_Id);
            NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", "W_upgrade");
        }
        else if (thingsName == "W_btn_cc")
        {
            Reflect.setField(dynamicObject, "EventParam", null);
            Reflect.setField(dynamicObject, "EventThingsName", "Inherit");
            NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", "W_cc");
        }
        else if (thingsName == "W_Active")
        {
            // Looks three levels up the hierarchy for Wing_accept, and its CurrentId becomes
            // EventParam.
            Wing_accept wing_accept = (Wing_accept)transform.parent.parent.parent.GetComponent("Wing_accept");
            Reflect.setField(dynamicObject, "EventThingsName", "Active");
            Reflect.setField(dynamicObject, "EventParam", wing_accept.CurrentId);
        }
        // Reached from every branch, including "Hide".
        NotificationCenter.DefaultCenter().PostNotification(this, "on_HxWing_switch_show", dynamicObject);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
    }

    public virtual void Main()
    {
    }
}
