/*
 * Holds the emblem that a bag cell shows and, on click, posts it to the emblem bag logic.
 */
using System;
using UnityEngine;
using haxe.lang;

//纹章背包格上的按钮（与 Button_Move_New 同在）：带着它的纹章（set_Prop_param）；点一下（on_button_click）把它发给纹章背包
//（EventNode TattooPack：转化时选中它，否则看它的说明）。wear_f：它能否佩戴
[Serializable]
public class Common_frame_Button_Down_RT : MonoBehaviour
{
public bool wear_f;
/// <summary>
/// Stays null until set_Prop_param is called, and clicks are ignored until then.
/// </summary>
private DynamicObject p;

public virtual void set_Prop_param(string _id, int _index){
  p = new DynamicObject();
  Reflect.setField(p, "SampleId", _id);
  Reflect.setField(p, "Index", _index);
}

public virtual void on_button_click(){
  // An unset button or a cell with Index −1 posts nothing.
  if(p == null || Convert.ToInt32(Reflect.field(p, "Index")) == -1) return;
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "TattooPack");
  Reflect.setField(_data, "EventFrom", "UITattooFrame");
  Reflect.setField(_data, "EventThingsName", "Click");
  Reflect.setField(_data, "EventParam", p);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
