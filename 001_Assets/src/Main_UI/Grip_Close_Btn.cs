/*
 * On release, posts a Grip click with EventThingsName Hide under the send_Click_Event name instead
 * of main_on_event, so only observers of that name receive it.
 */
using System;
using UnityEngine;
using haxe.lang;

//仆人窗口的关闭按钮：同窗口的其他按钮一样经 send_Click_Event（Grip）交给 HxGripServant
[Serializable]
public class Grip_Close_Btn : MonoBehaviour
{
public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Grip");
  Reflect.setField(_data, "EventFrom", "UIGrip");
  Reflect.setField(_data, "EventThingsName", "Hide");
  Reflect.setField(_data, "EventParam", null);
  NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", _data);
}
}
