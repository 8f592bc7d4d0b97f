/*
 * Clicking a prize cell posts a Zodia CheckInfo event from UITwelveAnimals through main_on_event,
 * with this cell's m_propID string as the param.
 */
using System;
using UnityEngine;
using haxe.lang;

//十二生肖奖品格里的一件奖品：点一下看它的说明（EventNode Zodia，CheckInfo）
[Serializable]
public class Twelve_Animals_Button_Will_Get_Prop : MonoBehaviour
{
public string m_propID;

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Zodia");
  Reflect.setField(_data, "EventFrom", "UITwelveAnimals");
  Reflect.setField(_data, "EventThingsName", "CheckInfo");
  Reflect.setField(_data, "EventParam", m_propID);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
