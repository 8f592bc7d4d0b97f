/*
 * Counts a busy industry down to zero and then swaps its busy panel for the harvest panel. The
 * window is found by climbing one parent per segment of UrlStr.
 */
using System;
using UnityEngine;

//经营中产业的倒计时：LeaveTimer（毫秒）从 tagTime 起算；到点后换成“收获”（_ed 显示，_ing 收起）。路径都从黑店窗口算起
[Serializable]
public class BlackShop_Industry_TimeDown : MonoBehaviour
{
public double LeaveTimer;
public double tagTime;
public string UrlStr;
public string urlStrManagementEnd;
public string urlStrManagementIng;
public string urlStrOpen;

public virtual void Update(){
  // An empty UrlStr means no countdown is running; the finished branch clears it, so the swap
  // happens only once.
  if(string.IsNullOrEmpty(UrlStr)) return;
  Transform shop = transform;
  // For example, "A/B/C" climbs three parents from this object to the shop window.
  foreach(string s in UrlStr.Split('/')) shop = shop.parent; //UrlStr 是自己的路径
  // Remaining time is LeaveTimer + tagTime − now, all in one time unit; a value of 0 or below
  // means finished.
  double left = LeaveTimer + tagTime - HxDate.timestamp_utc;
  if(left > 0){
    ((TextMesh)GetComponent(typeof(TextMesh))).text = HxDate.time_to_string_format(left, "HH:mm:ss");
    return;
  }
  // Brings the finished panel to y = 0 and parks the busy panel at −20.
  set_y(shop.Find(urlStrManagementEnd), 0);
  set_y(shop.Find(urlStrManagementIng), -20);
  UrlStr = null;
}

private static void set_y(Transform t, float y){
  Vector3 v3 = t.localPosition;
  v3.y = y;
  t.localPosition = v3;
}
}
