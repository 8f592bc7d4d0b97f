/*
 * On release, posts a "main_on_event" click from the gather-hero UI named "ExplainHide" with a
 * null parameter. It keeps no state and does not check the slip backdrop before posting.
 */
using System;

[System.Serializable]
public class GatherHero_Button_ClickBoxBg : UnityEngine.MonoBehaviour
{
    public GatherHero_Button_ClickBoxBg() : 
            base()
    {
    }
    
    public virtual void on_release()
    {
        haxe.lang.DynamicObject _event = new haxe.lang.DynamicObject();
        Reflect.setField(_event, "EventType", "click");
        Reflect.setField(_event, "EventNode", "GatherHero");
        Reflect.setField(_event, "EventFrom", "UIGatherHero");
        Reflect.setField(_event, "EventThingsName", "ExplainHide");
        Reflect.setField(_event, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _event);
    }
}
