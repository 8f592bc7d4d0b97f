/*
 * Sends the bag button's action, plus the item it carries (if any), to the bag logic.
 */
using System;
using UnityEngine;
using haxe.lang;

//背包的按钮：把 ThingsName 发给背包（EventNode Bag）；物品格上的按钮带着它的物品（set_Prop_param），点中时选框移到格上
[Serializable]
public class Bag_frame_Button_Down_RT : MonoBehaviour
{
public string ThingsName;
/// <summary>
/// Stays null until set_Prop_param runs, and get_index reports -1 for it.
/// </summary>
private DynamicObject p;

public virtual void set_Prop_param(string _id, int _index){
  p = new DynamicObject();
  Reflect.setField(p, "Id", _id);
  Reflect.setField(p, "Index", _index);
}

public virtual int get_index(){
  // -1 covers both an unset button and an empty cell, which Bag_frame_Cut_set marks with Index -1.
  return p == null ? -1 : Convert.ToInt32(Reflect.field(p, "Index"));
}

public virtual void on_release(){
  if(ThingsName == "Click"){
    // A Click on an empty cell neither moves the selection frame nor posts anything.
    if(get_index() == -1) return;
    // Looks the frame up by its scene name on each click.
    GameObject.Find("Bag_frame_cut_select").transform.position = transform.position;
  }
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Bag");
  Reflect.setField(_data, "EventFrom", "UIBagFrame");
  Reflect.setField(_data, "EventThingsName", ThingsName);
  // EventParam is null for buttons that never got an item.
  Reflect.setField(_data, "EventParam", p);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
