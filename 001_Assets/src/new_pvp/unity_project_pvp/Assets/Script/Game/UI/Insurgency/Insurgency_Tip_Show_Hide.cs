/*
 * Drives the tip popup from 'On_HxSuppressTipShowClose' posts. Show writes EventParam, converted
 * to a string, into the Insurgency_System_Tip_ColorFont child, sets ClickLayer.NowClickLayer to 2
 * and plays Windows_Show. Hide plays Windows_Hide and sets NowClickLayer back to 1, the value the
 * Insurgency panel's Show sets.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Insurgency_Tip_Show_Hide : MonoBehaviour
{
    public Insurgency_Tip_Show_Hide()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxSuppressTipShowClose");
    }

    public virtual void On_HxSuppressTipShowClose(Notification e)
    {
        object EventThingsName = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName, "Show"))
        {
            String EventParam = Std.@string(Reflect.field(e.data, "EventParam"));
            ColorTextMain _ColorTextMain =
                (ColorTextMain) transform.Find("Insurgency_System_Tip_ColorFont").GetComponent("ColorTextMain");
            _ColorTextMain.change_text(EventParam);
            ClickLayer.NowClickLayer = 2;
            animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(EventThingsName, "Hide"))
        {
            animation.Play("Windows_Hide");
            ClickLayer.NowClickLayer = 1;
        }
    }
}
