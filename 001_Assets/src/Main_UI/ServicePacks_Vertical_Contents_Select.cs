/*
 * One option in the opening-packs list. initFunction must run first to cache ServicePacks_Init and
 * its rewards panel. A release then marks this option selected, shows its content text on the
 * right, rebuilds the reward rows from contentsData and sets the drag range.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//开服礼包的一个选项（ServicePacks_Init.set_Select_Contents 填入）：点击后右边显示它的说明，下边列出它的奖励；
//type 为 "VIP" 的奖励点开看 VIP 礼包的内容（CheckVIPInfo），"Goods" 的点开看物品（CheckInfo），空的不能点
[Serializable]
public class ServicePacks_Vertical_Contents_Select : MonoBehaviour
{
public Transform ServicePacksObject;
public int selectNum;
public string content;
public object contentsData;
public string type;
private ServicePacks_Init ServicePacksInitJs;
private ServicePacks_Rewards_Cut_Set RewardsJs;

public virtual void initFunction(){
  ServicePacksInitJs = (ServicePacks_Init)ServicePacksObject.GetComponent("ServicePacks_Init");
  RewardsJs = (ServicePacks_Rewards_Cut_Set)ServicePacksInitJs.ServicePacks_Drag_Part_Content_T.GetComponent("ServicePacks_Rewards_Cut_Set");
}

public virtual void on_release(){
  showRewardContent();
}

//[{Id, Request, Award, State}]
public virtual void showRewardContent(){
  ServicePacksInitJs.game_set_figure_select(selectNum);
  ServicePacksInitJs.set_right_contents(content);
  int length = HxArray.getLength((global::Array)contentsData);
  // The panel is cleared for the new row count before the rows are filled.
  RewardsJs.clean_item(length);
  for(int i = 0; i < length; i++)
    RewardsJs.Set_Item_Data(i, (DynamicObject)HxArray.getChildByIndex((global::Array)contentsData, i), !string.IsNullOrEmpty(type), type == "VIP" ? 0 : 1);
  // The drag range is derived from the row count through the rewards panel.
  ServicePacksInitJs.Set_Drag_nums(RewardsJs.Drag_Vertor(length));
}
}
