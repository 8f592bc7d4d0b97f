/*
 * Posts a Mail click that carries ThingsName to main_on_event, unless set_select(false) has grayed
 * the button.
 */
using System;
using UnityEngine;
using haxe.lang;

//邮件窗口头上的按钮：把 ThingsName 发给邮件（页签 All / System / Private）；set_select(false) 的按钮变灰，点了不发
[Serializable]
public class Mail_Button_Down_RT : MonoBehaviour
{
public string ThingsName;
private bool gray;

public virtual void set_select(bool _flag){
  // Gray is the inverse of the flag, and the field starts false, so a button that is never set
  // stays active.
  gray = !_flag;
}

public virtual void on_release(){
  if(gray) return;
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Mail");
  Reflect.setField(_data, "EventFrom", "UIMailAccept");
  Reflect.setField(_data, "EventThingsName", ThingsName);
  Reflect.setField(_data, "EventParam", null);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
