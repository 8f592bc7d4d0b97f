/*
 * Holds the camera a screen-fitted object uses and whether it should still be placed
 * automatically.
 */
using System;
using UnityEngine;

//按屏幕适配位置的物体：cam 为它所依据的摄像机
[Serializable]
public class AutoFixScreen : MonoBehaviour
{
public Camera cam;
public bool isAutoLocation = true;

//不再按屏幕自动定位：就此定在屏幕上
public virtual void set_location_autoIsFalse(){
  isAutoLocation = false;
  // Keeps the depth and resets only x and y.
  transform.localPosition = new Vector3(0, 0, transform.localPosition.z);
}
}
