/*
 * On a Hide release, restores the people property layout: the upgrade panel moves to x 10 and the
 * right panel to x 0, y 0. It then shows the title again and posts a Hide click event for
 * PersonQualityLvUp.
 */
using UnityEngine;
using haxe.lang;

public class Qualification_Upgrade_btn_down_T : MonoBehaviour
{
    public string ThingsName;
    public Transform Qualification_Upgrade;
    public Transform pp;
    public Transform TitleRootObj;

    public virtual  void on_release()
    {
        // Any other ThingsName does nothing.
        if (ThingsName == "Hide")
        {
            ClickLayer.NowClickLayer = 1;
            Vector3 upgradePos = pp.Find("Qualification_Upgrade").localPosition;
            upgradePos.x = 10;
            pp.Find("Qualification_Upgrade").localPosition = upgradePos;
            Vector3 rightPos = pp.Find("People_Property/People_Property_right").localPosition;
            rightPos.x = 0;
            pp.Find("People_Property/People_Property_right").localPosition = rightPos;
            // The position is read again so that the y change starts from the x already written.
            rightPos = pp.Find("People_Property/People_Property_right").localPosition;
            rightPos.y = 0;
            pp.Find("People_Property/People_Property_right").localPosition = rightPos;
            
            TitleRootObj.SendMessage("people_property_title_visible_set", true);
            
            
            var msgdata = new DynamicObject();
            Reflect.setField(msgdata, "EventType", "click");
            Reflect.setField(msgdata, "EventNode", "PersonQualityLvUp");
            Reflect.setField(msgdata, "EventFrom", "UIPersonQualityLvUpHide");
            Reflect.setField(msgdata, "EventThingsName", ThingsName);
            // No EventParam field is set on this event, unlike the other Hide senders.
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", msgdata);
        }
    }
}
