/*
 * Confirms the dojo notice page. A lit check box turns that notice off for good. The page is then
 * moved off-screen, clicks return to layer 1, and the action the notice warned about is posted.
 */
using System;
using UnityEngine;

//道场提示页的确定：勾了“不再提示”就记下，再做提示前的那件事（名将助阵或金币提升品质）
[Serializable]
public class Tong_Dojo_Notice_Page_Sure_Btn_Clicked : MonoBehaviour
{
public bool IsGeneral;
public GameObject CheckObj;
public GameObject ParentObj;

public virtual void on_release(){
  if(CheckObj.renderer.enabled){
    if(IsGeneral) Tong_Dojo_Notice_Page.TongDojoGeneralNoticeShow = false;
    else Tong_Dojo_Notice_Page.TongDojoQualityUpNoticeShow = false;
  }
  ParentObj.transform.position = new Vector3(-1000, -1000, -1000);
  ClickLayer.NowClickLayer = 1;
  NotificationCenter.DefaultCenter().PostNotification(this, IsGeneral ? "tong_dojo_enemy_challenge_btn_select" : "tong_dojo_enemy_quality_up_btn_select", null);
}
}
