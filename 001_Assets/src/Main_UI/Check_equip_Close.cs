using System;
using UnityEngine;
using haxe.lang;

//查看装备窗口（Check_equip）的关闭按钮：点击发 CheckEquip 的 Hide；HxCheckEquip 答 HxPeopleCenterPropertyShowClose 的 Hide 时销毁窗口
[Serializable]
public class Check_equip_Close : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeopleCenterPropertyShowClose");
}

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "CheckEquip");
  Reflect.setField(_data, "EventFrom", "UICheckEquipHide");
  Reflect.setField(_data, "EventThingsName", "Hide");
  Reflect.setField(_data, "EventParam", null);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}

public virtual void on_HxPeopleCenterPropertyShowClose(Notification e){
  if("Hide".Equals(Reflect.field(e.data, "EventThingsName"))) Destroy(transform.parent.gameObject);
}
}
