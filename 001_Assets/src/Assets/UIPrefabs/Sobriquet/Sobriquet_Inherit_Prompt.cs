/*
 * Handles the two buttons of the inherit confirmation prompt. Both set the click layer to 1 and
 * destroy the prompt's parent object. Only BtnNum 0 also posts a ComfirmInherit click event from
 * UIInherit on main_on_event.
 */
using System;
using UnityEngine;

[Serializable]
public class Sobriquet_Inherit_Prompt : MonoBehaviour
{
    public int BtnNum;

    public virtual void on_release()
    {
        ClickLayer.NowClickLayer = 1;
        if (BtnNum == 0)
        {
            // Object.Destroy takes effect at the end of the frame, so the event below is still
            // built and posted.
            GameObject.Destroy(this.transform.parent.gameObject);

            haxe.lang.DynamicObject EventParaObj = new haxe.lang.DynamicObject();
            Reflect.setField(EventParaObj, "EventType", "click");
            Reflect.setField(EventParaObj, "EventNode", "Sobriquet");
            Reflect.setField(EventParaObj, "EventFrom", "UIInherit");
            Reflect.setField(EventParaObj, "EventThingsName", "ComfirmInherit");
            Reflect.setField(EventParaObj, "EventParam", null);

            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParaObj);
        }
        else
            GameObject.Destroy(this.transform.parent.gameObject);
    }

    public virtual void Main()
    {
    }
}
