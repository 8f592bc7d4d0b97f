/*
 * Posts a click event through main_on_event asking the DiscountShop node to hide the discount info
 * window.
 */
using System;
[System.Serializable]
public class DiscountInfo_Hide : UnityEngine.MonoBehaviour
{
    public DiscountInfo_Hide () {}
    public virtual void on_release ()
    {
        haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject ( ) ;
        Reflect.setField ( eventData, "EventType", "click" );
        Reflect.setField ( eventData, "EventNode", "DiscountShop" );
        Reflect.setField ( eventData, "EventFrom", "UIDiscountInfo" );
        Reflect.setField ( eventData, "EventThingsName", "hide" );
        // EventParam is set to a null reference here, not to the string "null".
        Reflect.setField ( eventData, "EventParam", null );
        NotificationCenter.DefaultCenter().PostNotification ( (object) this , "main_on_event" ,  (object) eventData ) ;
    }
    public virtual void Main ()
    {
    }
}
