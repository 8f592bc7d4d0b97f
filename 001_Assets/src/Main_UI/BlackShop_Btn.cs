/*
 * Each shop button posts the same BlackShop event; subclasses only choose the action name in their
 * constructors, and the robbery button also overrides the payload.
 */
using System;
using UnityEngine;
using haxe.lang;

//黑店的按钮：点击后把 EventThingsName 和产业位置 id 交给 HxBlackShop（EventNode BlackShop）；页签、刷新、关闭直接用它
[Serializable]
public class BlackShop_Btn : MonoBehaviour
{
public string EventThingsName;
/// <summary>
/// Sent as EventParam by default, identifying which industry slot the button belongs to.
/// </summary>
public int id;

public virtual void on_release(){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "BlackShop");
  Reflect.setField(_data, "EventFrom", "UIBlackShop");
  Reflect.setField(_data, "EventThingsName", EventThingsName);
  Reflect.setField(_data, "EventParam", param());
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}

/// <summary>
/// Subclasses override this to send more than the slot id.
/// </summary>
protected virtual object param(){
  return id;
}
}

//未开启产业的“点击开启”
[Serializable]
public class BlackShop_Click_Open_Btn : BlackShop_Btn
{
/// <summary>
/// A value saved on the component in the scene replaces this constructor default when Unity
/// deserializes it.
/// </summary>
public BlackShop_Click_Open_Btn(){ EventThingsName = "Open"; }
}

//空闲产业的“经营”
[Serializable]
public class BlackShop_Management_Btn : BlackShop_Btn
{
public BlackShop_Management_Btn(){ EventThingsName = "Management"; }
}

//经营中产业的“加速”：先问价钱（问答页）
[Serializable]
public class BlackShop_Up_Speed_Btn : BlackShop_Btn
{
public BlackShop_Up_Speed_Btn(){ EventThingsName = "UpSpeedTip"; }
}

//经营完产业的“收获”
[Serializable]
public class BlackShop_Gain_Btn : BlackShop_Btn
{
public BlackShop_Gain_Btn(){ EventThingsName = "Gain"; }
}

//掠夺船只：对手的 id 和船的序号
[Serializable]
public class BlackShop_Rob_Btn : BlackShop_Btn
{
public int num;

public BlackShop_Rob_Btn(){ EventThingsName = "PlunderOther"; }

/// <summary>
/// Sends both the opponent id and the ship number, so the handler receives an object rather than
/// the int the other buttons send.
/// </summary>
protected override object param(){
  DynamicObject _param = new DynamicObject();
  Reflect.setField(_param, "id", id);
  Reflect.setField(_param, "num", num);
  return _param;
}
}

//问答页的“确定”：关上问答页回到父层级，再发 EventThingsName（UpSpeed / GoldRefresh）
[Serializable]
public class BlackShopTip_Ask_Page_Sure_Btn : BlackShop_Btn
{
public int ParentLayer = 1;

/// <summary>
/// Closes the dialog and restores the parent layer before posting, so the handler runs with the
/// dialog already hidden.
/// </summary>
public override void on_release(){
  BlackShopTip_Ask_Page_Cannal_Btn.hide_page(transform, ParentLayer);
  base.on_release();
}
}

//问答页的“取消”：关上问答页回到父层级
[Serializable]
public class BlackShopTip_Ask_Page_Cannal_Btn : MonoBehaviour
{
public int ParentLayer = 1;

public virtual void on_release(){
  hide_page(transform, ParentLayer);
}

/// <summary>
/// Moves the button's parent, the dialog, to y = −20 to hide it, then sets the click layer back to
/// layer.
/// </summary>
public static void hide_page(Transform btn, int layer){
  Vector3 v3 = btn.parent.localPosition;
  v3.y = -20;
  btn.parent.localPosition = v3;
  ClickLayer.NowClickLayer = layer;
}
}
