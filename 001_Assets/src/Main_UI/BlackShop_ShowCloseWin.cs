/*
 * Shows the black shop window on Show; on Hide it plays the hide animation, then resets the click
 * layer and destroys the window's parent.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

//黑店窗口的显示/关闭（HxBlackShop 发 HxBlackShopShowClose）：Show 取窗口的点击层级，Hide 回到主界面并销毁窗口
[Serializable]
public class BlackShop_ShowCloseWin : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopShowClose");
}

public virtual IEnumerator on_HxBlackShopShowClose(Notification e){
  object eventName = Reflect.field(e.data, "EventThingsName");
  if(RuntimeServices.EqualityOperator(eventName, "Show")){
    ClickLayer.NowClickLayer = 1;
    animation.Play("Windows_Show");
  }
  else if(RuntimeServices.EqualityOperator(eventName, "Hide")){
    animation.Play("Windows_Hide");
    yield return new WaitForSeconds(animation.clip.length);
    // Unlike the become-strong window, the layer returns to 0 only after the animation ends.
    ClickLayer.NowClickLayer = 0;
    Destroy(transform.parent.gameObject);
  }
}
}
