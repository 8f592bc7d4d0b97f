/*
 * Height is the spread of the direct children's local y values: children at 5, -3 and 2 give 8,
 * and one child or none gives 0.
 */
using System;
using UnityEngine;

//计算物体下所有子物体所占的范围
[Serializable]
public class CaculateAllBound : MonoBehaviour
{
public float Height;

public virtual void caculate(){
  float top = 0, bottom = 0;
  bool first = true;
  foreach(Transform child in transform){
    float y = child.localPosition.y;
    if(first || y > top) top = y;
    if(first || y < bottom) bottom = y;
    first = false;
  }
  Height = top - bottom;
}
}
