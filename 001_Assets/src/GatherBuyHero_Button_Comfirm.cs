/*
 * Handles the popup's confirm button by reading SampleId and WindName from the GatherBuyHero
 * component and posting one main_on_event click. In Buy mode it sends BuyWindow from UIBuyWindow,
 * carrying the sample id. After a gather or strengthen success it sends Hide from UIGatherSuccess
 * with no parameter.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class GatherBuyHero_Button_Comfirm : MonoBehaviour
{
    public Transform GatherBuyHero;

    public virtual void on_release()
    {
        Transform child = this.GatherBuyHero.FindChild("GatherBuyHero");
        GatherBuyHero gatherbuyhero = (GatherBuyHero)child.gameObject.GetComponent("GatherBuyHero");
        string sampleId = gatherbuyhero.SampleId;
        string windName = gatherbuyhero.WindName;
        DynamicObject dynamicObject = new DynamicObject();
        Reflect.setField(dynamicObject, "SampleId", sampleId);
        // UseGold is always false; this object becomes EventParam only in the Buy branch.
        Reflect.setField(dynamicObject, "UseGold", false);
        DynamicObject dynamicObject2 = new DynamicObject();
        Reflect.setField(dynamicObject2, "EventType", "click");
        Reflect.setField(dynamicObject2, "EventNode", "GatherHero");
        // A WindName that matches none of the three names posts an event carrying only EventType
        // and EventNode.
        if (windName == "Buy")
        {
            Reflect.setField(dynamicObject2, "EventFrom", "UIBuyWindow");
            Reflect.setField(dynamicObject2, "EventThingsName", "BuyWindow");
            Reflect.setField(dynamicObject2, "EventParam", dynamicObject);
        }
        else if (windName == "GatherSucces")
        {
            Reflect.setField(dynamicObject2, "EventFrom", "UIGatherSuccess");
            Reflect.setField(dynamicObject2, "EventThingsName", "Hide");
            Reflect.setField(dynamicObject2, "EventParam", null);
        }
        else if (windName == "StrengthSuccess")
        {
            Reflect.setField(dynamicObject2, "EventFrom", "UIGatherSuccess");
            Reflect.setField(dynamicObject2, "EventThingsName", "Hide");
            Reflect.setField(dynamicObject2, "EventParam", null);
        }
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject2);
    }

    public virtual void Main()
    {
    }
}
