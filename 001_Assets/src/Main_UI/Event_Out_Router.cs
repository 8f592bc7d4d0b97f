using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//逻辑层的 event_out：按 EventFrom 转发为 "on_" + EventFrom，窗口脚本按这个名字监听
[Serializable]
public class Event_Out_Router : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_event_out");
}

public virtual void on_event_out(Notification e){
  NotificationCenter.DefaultCenter().PostNotification(this, RuntimeServices.op_Addition("on_", Reflect.field(e.data, "EventFrom")), e.data);
}
}
