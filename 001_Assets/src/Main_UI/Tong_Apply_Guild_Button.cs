/*
 * On release, wraps Operate and the player id from setPlayerID into EventParam and posts an Apply
 * click for TongPanel from UIDynamic to main_on_event.
 */
using System;
using UnityEngine;
using haxe.lang;

//动态页申请者的同意（Operate 1）/拒绝（Operate 2）按钮
[Serializable]
public class Tong_Apply_Guild_Button : MonoBehaviour
{
public int Operate = 1;
/// <summary>
/// Stays 0 until setPlayerID is called, and a 0 is sent as it is.
/// </summary>
private int PlayerId;

public virtual void setPlayerID(int _id){
  PlayerId = _id;
}

public virtual void on_release(){
  DynamicObject _param = new DynamicObject();
  Reflect.setField(_param, "Operate", Operate);
  Reflect.setField(_param, "PlayerId", PlayerId);
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "TongPanel");
  Reflect.setField(_data, "EventFrom", "UIDynamic");
  Reflect.setField(_data, "EventThingsName", "Apply");
  Reflect.setField(_data, "EventParam", _param);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
