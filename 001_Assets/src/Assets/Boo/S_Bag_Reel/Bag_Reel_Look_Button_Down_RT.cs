/*
 * Look button for one reel slot: it holds the entry index that HxBagReelAccept_prop assigns and,
 * on release, posts a Watch click event carrying that index.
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
public class Bag_Reel_Look_Button_Down_RT : UnityEngine.MonoBehaviour
{
    private int index;

    public Bag_Reel_Look_Button_Down_RT()
    {
        // -1 marks an unfilled slot; on_release skips it, and set_prop_leavel treats any negative
        // index as empty.
        this.index = -1;
    }

    public virtual void set_param(int _num)
    {
        this.index = _num;
    }

    public virtual int get_param()
    {
        return this.index;
    }

    public virtual void on_release()
    {
        // Nothing is posted for an empty slot.
        if ((this.index != -1))
        {
            haxe.lang.DynamicObject e = new haxe.lang.DynamicObject();
            Reflect.setField(e, "EventType", "click");
            Reflect.setField(e, "EventNode", "BagReel");
            Reflect.setField(e, "EventFrom", "UIBag_Reel");
            Reflect.setField(e, "EventThingsName", "Watch");
            Reflect.setField(e, "EventParam", this.index);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", e);
        }
    }

    public virtual void Main()
    {
    }
}
