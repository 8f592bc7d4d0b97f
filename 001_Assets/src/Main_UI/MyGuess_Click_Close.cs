/*
 * Posts an event that holds only EventThingsName "hide", in lowercase, under
 * on_CSWMyGuessShowHideWin, so only observers of that name react.
 */
using System;

//我的竞猜的关闭按钮（同我的战绩的 MyRecord_Click_Close）：MyGuess_ShowHideWin 收起并销毁窗口
[Serializable]
public class MyGuess_Click_Close : UnityEngine.MonoBehaviour
{
public virtual void on_release(){
  haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
  Reflect.setField(ev, "EventThingsName", "hide");
  NotificationCenter.DefaultCenter().PostNotification(this, "on_CSWMyGuessShowHideWin", ev);
}
}
