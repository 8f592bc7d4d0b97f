/*
 * One shared selected answer is kept for all answer buttons: Select buttons set it, and Answer or
 * Hide sends it to the logic layer and then clears it.
 */
using System;
using UnityEngine;
using haxe.lang;

//答题窗口的按钮：ThingsName 为 Select 的点选第 Choice 个答案（勾移过去），Answer 把点选的答案交给逻辑层（EventNode Answer；
//还没点选：什么也不做），Hide 关闭窗口
[Serializable]
public class Answer_Button : MonoBehaviour
{
public string ThingsName;
public int Choice;
/// <summary>
/// Static, so every Answer_Button in the window reads and writes the same choice, and it is reset
/// whenever any of them wakes.
/// </summary>
private static int picked;

public virtual void Awake(){
  picked = 0;
}

public virtual void on_release(){
  if(ThingsName == "Select"){
    picked = Choice;
    window().selectAnswer(Choice);
    return;
  }
  if(ThingsName == "Answer"){
    // Zero means nothing is selected, so an Answer press before any Select posts no event.
    if(picked == 0) return;
    // Index 0 moves the tick off every answer before the choice is sent.
    window().selectAnswer(0);
  }
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Answer");
  Reflect.setField(_data, "EventFrom", "UIAnswer");
  Reflect.setField(_data, "EventThingsName", ThingsName);
  // Hide also falls through to here and sends whatever choice was selected; the reset on the next
  // line then clears it for both cases.
  Reflect.setField(_data, "EventParam", picked);
  picked = 0;
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}

private Answer_Init window(){
  Answer_Init init = null;
  // Climbs from this button through each parent until one carries Answer_Init; returns null if
  // none does.
  for(Transform t = transform; init == null && t != null; t = t.parent) init = (Answer_Init)t.GetComponent(typeof(Answer_Init));
  return init;
}
}
