/*
 * Positions the fight list and builds one clickable text row per fight point. Each row posts its
 * point id as a GangFight Fight event.
 */
using System;
using UnityEngine;
using haxe.lang;

//帮战的出战列表（"Fight List" 视图）：BangFightMain 发 set_location 与 create_list（战斗点的列表，每项显示其 name）
[Serializable]
public class GateFightList : MonoBehaviour
{
//按屏幕定位（AutoFixScreen.isAutoLocation 为真时）
public virtual void set_location(){
  AutoFixScreen fix = (AutoFixScreen)GetComponent(typeof(AutoFixScreen));
  // Does nothing without AutoFixScreen or after automatic placement has been turned off.
  if(fix != null && fix.isAutoLocation) transform.localPosition = Vector3.zero;
}

//一行一个战斗点：List/Row<n> 的 TextMesh 为其 name
public virtual void create_list(object arr){
  Transform list = transform.Find("List");
  // Returns without building anything if the List child is missing or the data is not an array.
  if(list == null || !(arr is global::Array)) return;
  global::Array rows = (global::Array)arr;
  int n = HxArray.getLength(rows);
  for(int i = 0; i < n; i++){
    GameObject row = new GameObject("Row" + i);
    row.transform.parent = list;
    // Rows stack downward one unit apart: row 3 sits at y = −3.
    row.transform.localPosition = new Vector3(0, -i, 0);
    object point = HxArray.getChildByIndex(rows, i);
    ((TextMesh)row.AddComponent(typeof(TextMesh))).text = Std.@string(Reflect.field(point, "name"));
    row.AddComponent(typeof(BoxCollider));
    ((GuiButton)row.AddComponent(typeof(GuiButton))).MyClickLayer = ClickLayer.NowClickLayer;
    ((GateFightList_Row)row.AddComponent(typeof(GateFightList_Row))).Id = Reflect.field(point, "id");
  }
}
}

//出战列表的一行：点击即进攻（防守）该战斗点
[Serializable]
public class GateFightList_Row : MonoBehaviour
{
/// <summary>
/// Holds the id as received, without converting its type, and posts it unchanged.
/// </summary>
public object Id;

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "GangFight");
  Reflect.setField(_data, "EventFrom", "UIGangFight");
  Reflect.setField(_data, "EventThingsName", "Fight");
  Reflect.setField(_data, "EventParam", Id);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
