using System;
using UnityEngine;

//按屏幕适配位置的物体：cam 为它所依据的摄像机
[Serializable]
public class AutoFixScreen : MonoBehaviour
{
public Camera cam;
public bool isAutoLocation = true;

//不再按屏幕自动定位
public virtual void set_location_autoIsFalse(){
  isAutoLocation = false;
}
}
