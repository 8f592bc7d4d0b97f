/*
 * Forwards logic-layer output to UI listeners by notification name. Three EventNode values have
 * fixed names; every other message becomes "on_" + EventFrom. Every message, special ones
 * included, is also posted as "On_" + EventFrom.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//逻辑层的 event_out：按 EventFrom 转发为 "on_" + EventFrom，窗口脚本按这个名字监听；
//主场景初始化的消息（EventNode 为 Main_Scence_Init）交给 main_scence_on_init_msg_come 分发
[Serializable]
public class Event_Out_Router : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_event_out");
}

public virtual void on_event_out(Notification e){
  // For example, EventFrom "HxBlackShopShowClose" becomes "on_HxBlackShopShowClose", which
  // BlackShop_ShowCloseWin observes.
  if(RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "Main_Scence_Init")) NotificationCenter.DefaultCenter().PostNotification(this, "main_scence_on_init_msg_come", e.data);
  else if(RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "MainSenceCamera")) NotificationCenter.DefaultCenter().PostNotification(this, "on_switch_cam", e.data); //MainTask 按 on_switch_cam 监听
  else if(RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "TongPanel")) NotificationCenter.DefaultCenter().PostNotification(this, "on_tong_page_message_come", e.data); //联盟页按 EventFrom 分给各页
  else
  NotificationCenter.DefaultCenter().PostNotification(this, RuntimeServices.op_Addition("on_", Reflect.field(e.data, "EventFrom")), e.data);
  // This sits outside the if chain, so it runs for all messages.
  NotificationCenter.DefaultCenter().PostNotification(this, RuntimeServices.op_Addition("On_", Reflect.field(e.data, "EventFrom")), e.data); //new_pvp 的窗口（Insurgency 等）按 "On_" + EventFrom 监听
}
}
