/*
 * Routes the servant window's traffic through NotificationCenter. Button clicks posted as
 * send_Click_Event are reposted unchanged as main_on_event. on_HxGrip replies are dispatched by
 * EventThingsName: Init, ServantList and SaveList rebuild one of three lists from a row array,
 * while Search and PressCount are reposted to their own listeners.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

//仆人窗口（WIN_Grip，HxGripServant）：按钮的 send_Click_Event 交给逻辑；逻辑的 HxGrip 填我的仆人、可抓的玩家、可求救的人，
//把搜到的玩家交给 SearchServants，把压榨次数交给仆人的按钮（on_MyServant_ExplainInit）
[Serializable]
public class Grip : MonoBehaviour
{
public Transform MyServantItem;
public Transform GraspingServantItem;
public Transform RequestHelpItem;
public Transform MyServantList;
public Transform GraspingList;
public Transform RequestHelpList;
/// <summary>
/// This is the vertical spacing between rows. Row i sits at y = -ItemPadding * i, so with 1.2 the
/// third row (i = 2) is at -2.4.
/// </summary>
public float ItemPadding = 1.2f;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "send_Click_Event");
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGrip");
}

public virtual void send_Click_Event(Notification e){
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", e.data);
}

public virtual void on_HxGrip(Notification e){
  object name = Reflect.field(e.data, "EventThingsName");
  object param = Reflect.field(e.data, "EventParam");
  // Init carries the servant rows inside EventParam.MyServant, while ServantList and SaveList pass
  // the row array as EventParam itself. Unknown names do nothing.
  if(RuntimeServices.EqualityOperator(name, "Init")) fill_list(MyServantList, MyServantItem, Reflect.field(param, "MyServant"));
  else if(RuntimeServices.EqualityOperator(name, "ServantList")) fill_list(GraspingList, GraspingServantItem, param);
  else if(RuntimeServices.EqualityOperator(name, "SaveList")) fill_list(RequestHelpList, RequestHelpItem, param);
  else if(RuntimeServices.EqualityOperator(name, "Search")) NotificationCenter.DefaultCenter().PostNotification(this, "on_SearchServants_Info", param);
  else if(RuntimeServices.EqualityOperator(name, "PressCount")) NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainInit", param);
}

//每行：名字和说明（我的仆人：声望、剩余时间；其他人：等级、身份）
private void fill_list(Transform list, Transform item, object data){
  // Children are removed back to front and immediately, so child indexes stay valid during the
  // loop and old rows are gone before new ones are added.
  for(int c = list.childCount - 1; c >= 0; c--) DestroyImmediate(list.GetChild(c).gameObject);
  global::Array rows = (global::Array)data;
  for(int i = 0; i < rows.length; i++){
    DynamicObject row = (DynamicObject)rows[i];
    Transform t = (Transform)Instantiate(item);
    t.parent = list;
    t.localPosition = new Vector3(0, -ItemPadding * i, 0);
    // playerId is unboxed for every row, though only grasp and help rows store it.
    int playerId = RuntimeServices.UnboxInt32(Reflect.field(row, "playerId"));
    string info;
    // The prefab passed in decides the row kind. My-servant rows hand the whole row to their
    // MyServant component; the other two kinds keep only playerId.
    if(item == MyServantItem){
      ((MyServant)t.GetComponent("MyServant")).myServantObj = row;
      info = "声望：" + Std.@string(Reflect.field(row, "geste")) + "  剩余：" + Std.@string(Reflect.field(row, "endTime"));
    }
    else{
      if(item == GraspingServantItem) ((GraspingServantItem)t.GetComponent("GraspingServantItem")).playerId = playerId;
      else ((RequestHelpItem)t.GetComponent("RequestHelpItem")).playerId = playerId;
      info = "等级：" + Std.@string(Reflect.field(row, "level")) + "  身份：" + getIdentity((string)Reflect.field(row, "slaveIdentity"));
    }
    ((TextMesh)t.Find("Name").GetComponent(typeof(TextMesh))).text = Std.@string(Reflect.field(row, "name"));
    ((TextMesh)t.Find("Info").GetComponent(typeof(TextMesh))).text = info;
  }
}

/// <summary>
/// Anything other than KING or CIVY, including null, shows as a servant.
/// </summary>
public virtual string getIdentity(string slaveIdentity){
  if(slaveIdentity == "KING") return "主人";
  if(slaveIdentity == "CIVY") return "自由";
  return "仆人";
}
}
