/*
 * On release, sets the click layer to 1 and posts a Hide click event for the PersonQualityLvUp
 * node, with no parameter, as main_on_event through the shared notification center.
 */
using UnityEngine;
using haxe.lang;

public class Qualification_Upgrade_Button_Hide_Window : MonoBehaviour
{
    public virtual  void on_release()
    {
        ClickLayer.NowClickLayer = 1;

        var msgdata = new DynamicObject();
        Reflect.setField(msgdata, "EventType", "click");
        Reflect.setField(msgdata, "EventNode", "PersonQualityLvUp");
        Reflect.setField(msgdata, "EventFrom", "UIPersonQualityLvUpHide");
        Reflect.setField(msgdata, "EventThingsName", "Hide");
        Reflect.setField(msgdata, "EventParam", null);

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", msgdata);
    }
}
