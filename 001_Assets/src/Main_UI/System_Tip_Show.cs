/*
 * A persistent tip display that listens for several notifications. Short tips stay up for ShowTime
 * seconds and are then cleared, and a new tip stops the running timer so that it gets the full
 * time. Network error texts are written directly, without starting a timer. The loading text
 * follows a Show state and is cleared after every scene load.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//常驻的系统提示：提示文字、服务器错误、网络断开、加载中
[Serializable]
public class System_Tip_Show : MonoBehaviour
{
public ColorTextMain TipText;
public TextMesh LoadingText;
public float ShowTime = 2;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "system_tip_show_text");
  NotificationCenter.DefaultCenter().AddObserver(this, "php_Error_code_handle");
  NotificationCenter.DefaultCenter().AddObserver(this, "reconnect_server_show_tip");
  NotificationCenter.DefaultCenter().AddObserver(this, "reconnect_server_show_tip_by_text");
  NotificationCenter.DefaultCenter().AddObserver(this, "system_show_loading");
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxNoticeCommon");
}

public virtual void system_tip_show_text(Notification e){
  show_text((string)e.data);
}

//窗口自己发的提示（on_event_out，EventFrom HxNoticeCommon，文字在 EventParam）
public virtual void on_HxNoticeCommon(Notification e){
  show_text((string)Reflect.field(e.data, "EventParam"));
}

private void show_text(string _text){
  // Cancels the previous tip's clear; with ShowTime 2, tip A at 0 s and tip B at 1.5 s keep B
  // visible until 3.5 s.
  StopAllCoroutines();
  StartCoroutine(show_tip(_text));
}

private IEnumerator show_tip(string _text){
  TipText.change_text(_text);
  yield return new WaitForSeconds(ShowTime);
  TipText.change_text(string.Empty);
}

//服务器返回的错误码：显示服务器给的文字
public virtual void php_Error_code_handle(Notification e){
  object _msg = Reflect.field(e.data, "php_msg");
  // Shows php_msg when it is present, otherwise the word for error followed by the code field.
  show_text(RuntimeServices.op_Addition("<s:0.042><c:ffff00>", _msg == null ? RuntimeServices.op_Addition("错误 ", Reflect.field(e.data, "code")) : _msg));
}

public virtual void reconnect_server_show_tip(Notification e){
  TipText.change_text("<s:0.042><c:ffff00>您的网络出现异常,请重新进入游戏!");
}

public virtual void reconnect_server_show_tip_by_text(Notification e){
  TipText.change_text(RuntimeServices.op_Addition("<s:0.042><c:ffff00>", Reflect.field(e.data, "Title")));
}

//换场景后不再显示加载中
public virtual void OnLevelWasLoaded(int _level){
  LoadingText.text = string.Empty;
}

public virtual void system_show_loading(Notification e){
  // Any State other than Show, including a missing one, clears the text.
  LoadingText.text = RuntimeServices.EqualityOperator(Reflect.field(e.data, "State"), "Show") ? "加载中..." : string.Empty;
}
}
