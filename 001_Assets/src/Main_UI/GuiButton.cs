/*
 * Sends on_press and on_release to this object's scripts, but only when MyClickLayer equals
 * ClickLayer.NowClickLayer and IsCanClick is set. Dragging moves the object when IsCanDrag is set.
 */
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

private Vector3 LastMouse;

public virtual void OnMouseDown(){
  LastMouse = Input.mousePosition;
  if(MyClickLayer == ClickLayer.NowClickLayer && IsCanClick)
  SendMessage("on_press", SendMessageOptions.DontRequireReceiver);
}

//拖拽中：可拖拽的按钮跟着手指走
public virtual void OnMouseDrag(){
  Camera cam = DragCamera();
  float z = cam.WorldToScreenPoint(transform.position).z;
  // The step is the world-space difference between the current and last mouse positions, both
  // projected at the object's own depth, so the object keeps pace with the pointer.
  Vector3 d = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z)) - cam.ScreenToWorldPoint(new Vector3(LastMouse.x, LastMouse.y, z));
  LastMouse = Input.mousePosition;
  // LastMouse is updated even when dragging is off.
  if(IsCanDrag) transform.position = transform.position + d;
}

private Camera DragCamera(){
  // Uses the first camera whose culling mask includes this object's layer, falling back to the
  // main camera.
  foreach(Camera c in Camera.allCameras) if((c.cullingMask & (1 << gameObject.layer)) != 0) return c;
  return Camera.main;
}

public virtual void OnMouseUpAsButton(){
  if(MyClickLayer == ClickLayer.NowClickLayer && IsCanClick)
  SendMessage("on_release", SendMessageOptions.DontRequireReceiver);
}
}
