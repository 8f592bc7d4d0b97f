/*
 * On release, reads the name straight from TongNameObj's TextMesh, pairs it with the choice box
 * name set through setClickBoxName, and posts a Gang Create click to main_on_event.
 */
using System;
using UnityEngine;
using haxe.lang;

//创建联盟的确定按钮：带上输入的联盟名与选中的方式框（Tong_Multi_Choice 告知）发给逻辑
[Serializable]
public class Tong_Create_Guild_OK_Button : MonoBehaviour
{
public GameObject TongNameObj;
/// <summary>
/// Empty until Tong_Multi_Choice reports a choice; an empty string is sent as the Type in that
/// case.
/// </summary>
private string ClickBoxName = string.Empty;

public virtual void setClickBoxName(string _name){
  ClickBoxName = _name;
}

public virtual void on_release(){
  DynamicObject _param = new DynamicObject();
  // The text is sent exactly as displayed, with no trimming and no check for an empty name.
  Reflect.setField(_param, "Name", ((TextMesh)TongNameObj.GetComponent("TextMesh")).text);
  Reflect.setField(_param, "Type", ClickBoxName);
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Gang");
  Reflect.setField(_data, "EventFrom", "UIGangAskIn");
  Reflect.setField(_data, "EventThingsName", "Create");
  Reflect.setField(_data, "EventParam", _param);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
