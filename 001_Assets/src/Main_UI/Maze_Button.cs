/*
 * On release, posts a Maze click that names ThingsName to main_on_event with no parameter, so the
 * inspector value of ThingsName alone decides the action.
 */
using System;
using UnityEngine;
using haxe.lang;

//迷宫窗口的按钮：把 ThingsName 发给迷宫（PlayStart 掷骰子，Break 闯关）
[Serializable]
public class Maze_Button : MonoBehaviour
{
public string ThingsName;

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Maze");
  Reflect.setField(_data, "EventFrom", "UIMaze");
  Reflect.setField(_data, "EventThingsName", ThingsName);
  Reflect.setField(_data, "EventParam", null);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
