/*
 * Scales the bar along one axis to the visible fraction of the content.
 */
using System;
using UnityEngine;

//滑动条：scroll_bar_init({内容长度, 可见长度, 方向 1 纵向/0 横向})，条按可见的比例缩放（全部可见时为 1）
[Serializable]
public class Slip_Scroll_Bar : MonoBehaviour
{
public virtual void scroll_bar_init(object[] _v){
  float total = Convert.ToSingle(_v[0]), shown = Convert.ToSingle(_v[1]);
  // For example, total 200 and shown 50 give 0.25; when shown is at least total the result is 1,
  // which also avoids dividing by a zero total.
  float part = total > shown ? shown / total : 1f;
  Vector3 scale = transform.localScale;
  // A null direction counts as vertical.
  if(_v[2] == null || Convert.ToInt32(_v[2]) == 1) scale.y = part; else scale.x = part;
  transform.localScale = scale;
}
}
