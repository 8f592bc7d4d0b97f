/*
 * Action button for the bag reel window: on release it either asks the window to tear itself down
 * or posts a click event naming ThingsName to main_on_event.
 */
using System;
using Boo.Lang.Runtime;
using haxe;
using haxe.lang;
using UnityEngine;
using Array = System.Array;
using Enum = System.Enum;
using Math = System.Math;
using String = System.String;

[Serializable]
public class Bag_Reel_Button_Down_RT : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// "HideAll" triggers the teardown; any other value is placed into the posted event.
    /// </summary>
    public string ThingsName;

    private Bag_Reel_Accept my_Bag_Reel_Accept;

    public Bag_Reel_Button_Down_RT()
    {
    }

    public virtual void Awake()
    {
        // Needs a live object named Bag_Reel when this Awake runs.
        this.my_Bag_Reel_Accept = (Bag_Reel_Accept) GameObject.Find("Bag_Reel").GetComponent("Bag_Reel_Accept");
    }

    public virtual void on_release()
    {
        haxe.lang.DynamicObject e = new haxe.lang.DynamicObject();
        Reflect.setField(e, "EventType", "click");
        Reflect.setField(e, "EventNode", "BagReel");
        Reflect.setField(e, "EventFrom", "UIBag_Reel");
        Reflect.setField(e, "EventThingsName", this.ThingsName);
        // Passes the current gold toggle as the event parameter.
        Reflect.setField(e, "EventParam", this.my_Bag_Reel_Accept.gold_flag);
        if (this.ThingsName == "HideAll")
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "BagReelAcceptDestroy", null);
        }
        else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", e);
        }
    }

    public virtual void Main()
    {
    }
}
