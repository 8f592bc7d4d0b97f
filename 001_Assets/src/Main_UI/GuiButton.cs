using System;
using UnityEngine;

//按钮：点击层级与 ClickLayer.NowClickLayer 相同时，把按下/松开发给本物体上的脚本
[Serializable]
public class GuiButton : MonoBehaviour
{
public int MyClickLayer;
public bool IsCanDrag;
public bool IsCanClick = true;
public int GUI2D; //射线检测用的层

public virtual bool is_can_drag(){
  return IsCanDrag;
}

public virtual void OnMouseDown(){
  if(MyClickLayer == ClickLayer.NowClickLayer && IsCanClick)
  SendMessage("on_press", SendMessageOptions.DontRequireReceiver);
}

public virtual void OnMouseUpAsButton(){
  if(MyClickLayer == ClickLayer.NowClickLayer && IsCanClick)
  SendMessage("on_release", SendMessageOptions.DontRequireReceiver);
}
}
