/*
 * Posts a FirstPass click as a main_on_event notification on the default NotificationCenter when
 * the attached object is released, with no event parameter.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_FirstPassPlayer_Text_OnClick : MonoBehaviour
{
    public bool isCanClick;

    public virtual void on_release()
    {
        // With isCanClick false a release is ignored and nothing is posted.
        if (isCanClick)
        {
            var EquipInfo = new DynamicObject();
            Reflect.setField(EquipInfo, "EventType", "click");
            Reflect.setField(EquipInfo, "EventNode", "Battle_Array_Before_Battle_Prepare");
            Reflect.setField(EquipInfo, "EventFrom", "UIBattle_Array_Before_Battle_Prepare");
            Reflect.setField(EquipInfo, "EventThingsName", "FirstPass");
            Reflect.setField(EquipInfo, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EquipInfo);
        }
    }

    public virtual void Main()
    {
    }
}
