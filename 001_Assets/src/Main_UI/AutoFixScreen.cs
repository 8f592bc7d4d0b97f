using System;
using UnityEngine;

//按屏幕适配位置的物体：cam 为它所依据的摄像机
[Serializable]
public class AutoFixScreen : MonoBehaviour
{
public Camera cam;
}
