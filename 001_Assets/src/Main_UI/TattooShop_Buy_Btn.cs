/*
 * On click, posts a TattooShop Buy event to main_on_event with ItemId as the EventParam. ItemId is
 * typed object, so whatever value was assigned is passed on as it is.
 */
using System;
using UnityEngine;
using haxe.lang;

//纹章商店一件纹章的购买按钮和图（与 Button_Move_New 同在）：ItemId 是它在列表里的序号，点一下（on_button_click）打开它的购买页
[Serializable]
public class TattooShop_Buy_Btn : MonoBehaviour
{
public object ItemId;

public virtual void on_button_click(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "TattooShop");
  Reflect.setField(_data, "EventFrom", "UITattooShop");
  Reflect.setField(_data, "EventThingsName", "Buy");
  Reflect.setField(_data, "EventParam", ItemId);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
