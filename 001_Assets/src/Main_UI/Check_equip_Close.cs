/*
 * Sends Hide for the equipment viewer and, when the logic layer answers, destroys the viewer and
 * moves the window that was pushed aside back to x = 0. The answer's EventParam picks that window
 * through the Aside table.
 */
using System;
using UnityEngine;
using haxe.lang;

//查看装备窗口（Check_equip）的关闭按钮：点击发 CheckEquip 的 Hide；HxCheckEquip 答 HxPeopleCenterPropertyShowClose 的 Hide 时销毁窗口，
//并让为它让开的窗口（答的 EventParam 是其窗口 id：游戏容器的 Game_Container_Down、联盟成员菜单的 Tong_Page1_Click_Menu_Clicked 移开的）回到原处
[Serializable]
public class Check_equip_Close : MonoBehaviour
{
/// <summary>
/// Maps a window id to the scene object name of the window that was moved aside for the viewer.
/// </summary>
static readonly System.Collections.Generic.Dictionary<int, string> Aside = new System.Collections.Generic.Dictionary<int, string>{{12, "Ranking(Clone)"}, {18, "WarCamp(Clone)"}, {6, "FireFighting(Clone)"}, {33, "BossBattle(Clone)"}, {11, "Tong_Main_Page"}};

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeopleCenterPropertyShowClose");
}

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "CheckEquip");
  Reflect.setField(_data, "EventFrom", "UICheckEquipHide");
  Reflect.setField(_data, "EventThingsName", "Hide");
  // The Hide request carries no parameter; the answer brings the window id.
  Reflect.setField(_data, "EventParam", null);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}

public virtual void on_HxPeopleCenterPropertyShowClose(Notification e){
  if(!"Hide".Equals(Reflect.field(e.data, "EventThingsName"))) return;
  // Destroys the viewer first, so it closes even when no window needs moving back.
  Destroy(transform.parent.gameObject);
  string aside;
  // A null EventParam converts to 0, which is not in the table, so nothing moves.
  if(!Aside.TryGetValue(Convert.ToInt32(Reflect.field(e.data, "EventParam")), out aside)) return;
  Transform w = GameObject.Find(aside).transform;
  // Only x is reset; y and z stay as they were.
  w.position = new Vector3(0, w.position.y, w.position.z);
}
}
