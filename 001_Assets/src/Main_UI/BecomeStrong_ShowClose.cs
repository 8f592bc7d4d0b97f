/*
 * Opens the become-strong window on Show; on Hide it lowers the click layer, plays the hide
 * animation and destroys the window.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

//变强窗口的显示/关闭（HxBecomeStrong 发 HxBecomeStrongShowClose）：Show 取窗口的点击层级，Hide 先回到主界面（前往的窗口随后打开）再销毁窗口
[Serializable]
public class BecomeStrong_ShowClose : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBecomeStrongShowClose");
}

public virtual IEnumerator on_HxBecomeStrongShowClose(Notification e){
  object eventName = Reflect.field(e.data, "EventThingsName");
  if(RuntimeServices.EqualityOperator(eventName, "Show")){
    ClickLayer.NowClickLayer = 1;
    animation.Play("Windows_Show");
  }
  else if(RuntimeServices.EqualityOperator(eventName, "Hide")){
    // The layer drops to 0 before the animation plays, so the main screen reacts while the window
    // is still closing.
    ClickLayer.NowClickLayer = 0;
    animation.Play("Windows_Hide");
    yield return new WaitForSeconds(animation.clip.length);
    // Only this object is destroyed, not its parent.
    Destroy(gameObject);
  }
}
}
