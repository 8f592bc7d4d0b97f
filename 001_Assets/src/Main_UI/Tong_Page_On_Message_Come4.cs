/*
 * Fans a dojo message out by its EventThingsName. The three info lists are broadcast to this
 * object and every child, and the two cost notices go only to their own page. Show opens small
 * page 4 and its tip, and any other name is ignored.
 */
using System;
using UnityEngine;
using haxe.lang;

//联盟道场页（第4页）：tong_page_on_message_come 转来的 HxDoJo 消息分给道场的各部分
[Serializable]
public class Tong_Page_On_Message_Come4 : MonoBehaviour
{
public GameObject GeneralNotice; //名将助阵的提示页
public GameObject LvUpNotice;    //金币提升品质的提示页

public virtual void tong_page_on_message_come4(DynamicObject _data){
  object _param = Reflect.field(_data, "EventParam");
  switch((string)Reflect.field(_data, "EventThingsName")){
    case "EnemyInfo": BroadcastMessage("tong_dojo_page_enemy_info_init", _param); break;
    case "HelpInfo": BroadcastMessage("tong_dojo_page_help_info_init", _param); break;
    case "MemberList": BroadcastMessage("tong_dojo_page_member_list_init", _param); break;
    case "FamousGeneralNotice": GeneralNotice.SendMessage("tong_dojo_famous_general_notice_show", _param); break;
    case "EnemyLvUpNotice": LvUpNotice.SendMessage("tong_dojo_enemy_lv_up_gold_notice_show", _param); break;
    // Both notifications are posted from here: the small page first, then the tip for page 4.
    case "Show":
      NotificationCenter.DefaultCenter().PostNotification(this, "tong_small_page_show", 4);
      NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", "TongPageTip4");
      break;
  }
}
}
