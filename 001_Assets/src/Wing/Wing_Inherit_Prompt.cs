/*
 * Handles the two buttons of an inheritance prompt. Either button sets ClickLayer back to 1 and
 * destroys the parent prompt, and BtnNum 0 also posts a ComfirmInherit click to main_on_event.
 */
using System;
using UnityEngine;

[Serializable]
public class Wing_Inherit_Prompt : MonoBehaviour
{
    public int BtnNum;

    public virtual void on_release()
    {
        // Wing_Inherit_Refresh raises this to 3 when it shows the prompt, so closing the prompt
        // lowers it again.
        ClickLayer.NowClickLayer = 1;
        if (BtnNum == 0)
        {
            UnityEngine.Object.Destroy(transform.parent.gameObject);
            haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
            Reflect.setField(dynamicObject, "EventType", "click");
            Reflect.setField(dynamicObject, "EventNode", "Sobriquet");
            Reflect.setField(dynamicObject, "EventFrom", "UIInherit");
            Reflect.setField(dynamicObject, "EventThingsName", "ComfirmInherit");
            Reflect.setField(dynamicObject, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
        }
        else
            UnityEngine.Object.Destroy(transform.parent.gameObject);
    }

    public virtual void Main()
    {
    }
}
