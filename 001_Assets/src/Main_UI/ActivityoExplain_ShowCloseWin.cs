/*
 * Shows or removes the activity explanation window depending on the EventThingsName carried by the
 * on_HxActivityoExplainShowClose notification.
 */
using System;
using UnityEngine;
using haxe.lang;

//活动说明页（ActivityoExplain 上）：活动头像点开后 Show，点击说明框 Hide 关掉说明页
[Serializable]
public class ActivityoExplain_ShowCloseWin : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxActivityoExplainShowClose");
}

public virtual void on_HxActivityoExplainShowClose(Notification e){
  object things_name = Reflect.field(e.data, "EventThingsName");
  // The literal comes first, so a missing or null name matches neither branch and nothing happens.
  if("Show".Equals(things_name))
    animation.Play("Windows_Show");
  else if("Hide".Equals(things_name))
    Destroy(gameObject);
}
}
