/*
 * Handles a click on a gate building. It sends the info box position, raises the click layer to 2
 * and asks the main handler for this gate's info.
 */
using UnityEngine;

public class Tong_Weiming_Clicked : MonoBehaviour
{
    public GameObject InfoBoxShowPos;
    private string ChapterId = string.Empty;

    public void on_release()
    {
        // Posted first so that the info box already has its position when the info text comes
        // back.
        NotificationCenter.DefaultCenter().PostNotification(this, "tong_weiming_chapter_info_show", InfoBoxShowPos.transform.position);
        ClickLayer.NowClickLayer = 2;
        haxe.lang.DynamicObject evt = new haxe.lang.DynamicObject();
        Reflect.setField(evt, "EventType", "click");
        Reflect.setField(evt, "EventNode", "TongPanel");
        Reflect.setField(evt, "EventFrom", "UIWeiMing");
        Reflect.setField(evt, "EventThingsName", "CheckGateInfo");
        Reflect.setField(evt, "EventParam", ChapterId);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", evt);
    }

    public void set_weiming_state(string chapter_id)
    {
        ChapterId = chapter_id;
    }
}
