/*
 * Closes the popup. Resets ClickLayer.NowClickLayer to 1, reads WindName from the GatherBuyHero
 * component on the child named GatherBuyHero, and posts a Hide click event through main_on_event
 * whose EventFrom depends on that mode.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class GatherBuyHero_Button_CloseWin : MonoBehaviour
{
    public Transform GatherBuyHero;

    public virtual void on_release()
    {
        ClickLayer.NowClickLayer = 1;
        Transform child = this.GatherBuyHero.FindChild("GatherBuyHero");
        GatherBuyHero gatherbuyhero = (GatherBuyHero)child.gameObject.GetComponent("GatherBuyHero");
        string windName = gatherbuyhero.WindName;
        DynamicObject dynamicObject = new DynamicObject();
        Reflect.setField(dynamicObject, "EventType", "click");
        Reflect.setField(dynamicObject, "EventNode", "GatherHero");
        Reflect.setField(dynamicObject, "EventThingsName", "Hide");
        Reflect.setField(dynamicObject, "EventParam", null);
        // If WindName is null or matches none of the three names, EventFrom is left unset but the
        // event is still posted.
        if (windName == "Buy")
        {
            Reflect.setField(dynamicObject, "EventFrom", "UIGatherSuccess");
        }
        else if (windName == "GatherSucces")
        {
            Reflect.setField(dynamicObject, "EventFrom", "UIGatherSuccess");
        }
        else if (windName == "StrengthSuccess")
        {
            Reflect.setField(dynamicObject, "EventFrom", "UIBuyWindow");
        }
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
    }

    public virtual void Main()
    {
    }
}
