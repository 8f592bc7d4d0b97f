/*
 * Registers for on_HxMazeShowClose. Show raises the click layer to 1 and plays the show animation;
 * Hide drops the layer to 0, plays the hide animation, waits for the clip's length and then
 * destroys this object.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

//迷宫窗口的显示/关闭（HxMaze 发 HxMazeShowClose）：Show 取窗口的点击层级，Hide 回到主界面并销毁窗口
[Serializable]
public class Maze_ShowClose : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMazeShowClose");
}

public virtual IEnumerator on_HxMazeShowClose(Notification e){
  object eventName = Reflect.field(e.data, "EventThingsName");
  if(RuntimeServices.EqualityOperator(eventName, "Show")){
    // Layer 1 makes the window take the clicks; Hide puts it back to 0.
    ClickLayer.NowClickLayer = 1;
    animation.Play("Windows_Show");
  }
  else if(RuntimeServices.EqualityOperator(eventName, "Hide")){
    ClickLayer.NowClickLayer = 0;
    animation.Play("Windows_Hide");
    yield return new WaitForSeconds(animation.clip.length);
    Destroy(gameObject);
  }
}
}
