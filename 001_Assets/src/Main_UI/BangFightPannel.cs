/*
 * Writes countdown, title and message text into the Time, TimeTitleTxt and Msg children of
 * whichever panel carries it.
 */
using System;
using UnityEngine;
using haxe.lang;

//帮战的等待页（StandByPannel：set_time 倒计时）、右下方消息框（GateMsg：set_TimeTitleTxt 倒计时标题与 set_time）与结束页（Win Pannel：set_msg 的 des）
[Serializable]
public class BangFightPannel : MonoBehaviour
{
public virtual void set_time(string _time){
  ((TextMesh)transform.Find("Time").GetComponent(typeof(TextMesh))).text = _time;
}

public virtual void set_TimeTitleTxt(string _title){
  ((TextMesh)transform.Find("TimeTitleTxt").GetComponent(typeof(TextMesh))).text = _title;
}

public virtual void set_msg(DynamicObject _v){
  ((TextMesh)transform.Find("Msg").GetComponent(typeof(TextMesh))).text = Std.@string(Reflect.field(_v, "des"));
}
}
