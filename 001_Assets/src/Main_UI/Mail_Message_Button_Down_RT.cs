/*
 * Holds the index of a mail row and, on release, posts a Read click with that index as EventParam
 * to main_on_event.
 */
using System;
using UnityEngine;
using haxe.lang;

//邮件行上的按钮（行框、查看）：带着它的邮件序号（set_Param，空行为 -1），点中时读这封邮件（EventNode Mail）
[Serializable]
public class Mail_Message_Button_Down_RT : MonoBehaviour
{
/// <summary>
/// -1 marks an empty row, and on_release ignores clicks until set_Param gives it a real index.
/// </summary>
private int param = -1;

public virtual void set_Param(int _index){
  param = _index;
}

public virtual int get_param(){
  return param;
}

public virtual void on_release(){
  if(param == -1) return;
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Mail");
  Reflect.setField(_data, "EventFrom", "UIMailAccept");
  Reflect.setField(_data, "EventThingsName", "Read");
  Reflect.setField(_data, "EventParam", param);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
