/*
 * Asks one guild member for help. The static send builds the dojo click event for both this button
 * and the refuse button. A visible renderer doubles as the enabled state, which set_btn_state
 * switches.
 */
using System;
using UnityEngine;
using haxe.lang;

//道场成员列表里向某个成员求助（在线且自己未通关时可点）
[Serializable]
public class Tong_Dojo_Require_Help_Btn_Clicked : MonoBehaviour
{
private int PlayerId;

public virtual void set_btn_state(bool _enable){
  renderer.enabled = _enable;
}

public virtual void set_player_id(int _id){
  PlayerId = _id;
}

public virtual void on_button_click(){
  if(renderer.enabled) send("RequireHelp", PlayerId, this);
}

/// <summary>
/// The param is {MemberId: _id}. With node TongPanel and EventFrom UIDoJo, HxMain.event_in hands it
/// only to HxGangPanel.
/// </summary>
public static void send(string _thingsName, int _id, object _sender){
  DynamicObject _param = new DynamicObject();
  Reflect.setField(_param, "MemberId", _id);
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "TongPanel");
  Reflect.setField(_data, "EventFrom", "UIDoJo");
  Reflect.setField(_data, "EventThingsName", _thingsName);
  Reflect.setField(_data, "EventParam", _param);
  NotificationCenter.DefaultCenter().PostNotification(_sender, "main_on_event", _data);
}
}
