/*
 * Turns a click on a VIP turntable button into event messages. on_release reads the inspector-set
 * ClickName, fills a dynamic event object with node, source, name and parameter for that button,
 * and posts it as main_on_event. The Hide button also posts a camera switch first, and the VIPHide
 * button only moves its parent and returns. sendId and index are filled in per reward slot by the
 * turntable's Set_Item_Data.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class VipTable_Click_Event : MonoBehaviour
{
    public Transform Parent_T;
    public string ClickName;
    public Transform shield_15;
    private string sendId;
    // index is the VIP turntable element to be received.
    private int index= 0;

    public virtual void on_release()
    {

        var _this = this;
        // EventType is set before the branch, so a ClickName matching none of the cases still
        // posts main_on_event carrying only EventType.
        var a = new haxe.lang.DynamicObject();
        Reflect.setField(a, "EventType", "click");
        // Click on the check button.
        if (this.ClickName == "CheckInfo")
        {
            Reflect.setField(a, "EventNode", "Market");
            Reflect.setField(a, "EventFrom", "UIMarket");
            Reflect.setField(a, "EventThingsName", ClickName);
            // sendId is whatever set_id last stored; before that call it is null.
            Reflect.setField(a, "EventParam", sendId);
        }
        // Click the close button.
        else if (this.ClickName == "Hide")
        {
            Reflect.setField(a, "EventNode", "VipTable");
            Reflect.setField(a, "EventFrom", "UIVipTable");
            Reflect.setField(a, "EventThingsName", ClickName);
            Reflect.setField(a, "EventParam", "null");
            // The camera switch is posted as on_event_out before the main_on_event for the close
            // itself.
            _this.openSHMain();
        }
        // Click the turntable button.
        else if (ClickName == "Turn")
        {
            Reflect.setField(a, "EventNode", "VipTable");
            Reflect.setField(a, "EventFrom", "UIVipTable");
            Reflect.setField(a, "EventThingsName", ClickName);
            Reflect.setField(a, "EventParam", "null");
            NotificationCenter.DefaultCenter().PostNotification(this, "VipTable_Start_Turn", (object) null);
        }
        // Recharge button to recharge.
        else if (this.ClickName == "Recharge")
        {
            Reflect.setField(a, "EventNode", "Menu");
            Reflect.setField(a, "EventFrom", "UIRecharge");
            Reflect.setField(a, "EventThingsName", "Show");
            Reflect.setField(a, "EventParam", "null");
            // Unity's bool test on a Transform is false when the field is unassigned or destroyed,
            // so an empty field is skipped.
            if (shield_15)
            {
                shield_15.position = new Vector3(-1000, -1000, -1000);
            }
        }
        // Hide the VIP bar.
        else if (ClickName == "VIPHide")
        {
            Parent_T.localPosition = new Vector3(1000f, 1000f, 1000f);
            // Returns before posting, so this button sends no event; the click layer goes back to
            // 1, undoing the 2 that the turntable sets when it shows the VIP bar.
            ClickLayer.NowClickLayer = 1;
            return;
        }
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", a);
        return;
    }

    public virtual void set_id(string _id)
    {
        sendId = _id;
        return;
    }

    public virtual void set_Index(int _index)
    {
        index= _index;
        return;
    }

    public virtual int get_Index()
    {
        return index;
    }
    
    /// <summary>
    /// Switch the camera back to the main scene.
    /// </summary>
    private void openSHMain()
    {
        var a = new haxe.lang.DynamicObject();
        Reflect.setField(a, "EventFrom", "HxMainSenceCamera");
        Reflect.setField(a, "EventNode", "MainSenceCamera");
        Reflect.setField(a, "EventParam", "SHmain");
        Reflect.setField(a, "EventType", "click");
        Reflect.setField(a, "EventThingsName", "on_switch_cam");
        NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", a);
        return;
    }
}
