/*
 * Listens for on_HxWarCampAccept and acts only on the Rank and Reward names; any other name does
 * nothing.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

//阵营战窗口（WarCamp 上）：逻辑发来的排名（Rank：{HeroicRank, JusticeRank}）交给各名次按钮的 WarCamp_ShowWin.sendName；
//奖励（Reward：[{Head}]）清掉上一次的奖励后交给 WarCamp_RewardTurnPages.showReward 分页排好
[Serializable]
public class WarCamp_Accept : MonoBehaviour
{
public WarCamp_RewardTurnPages RewardPages;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWarCampAccept");
}

public virtual void on_HxWarCampAccept(Notification e){
  object param = Reflect.field(e.data, "EventParam");
  if(RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Rank")) BroadcastMessage("sendName", param);
  else if(RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Reward")){
    while(RewardPages.AllList.childCount > 0) DestroyImmediate(RewardPages.AllList.GetChild(0).gameObject);
    // Old rewards are cleared first with DestroyImmediate, since a deferred Destroy would keep
    // childCount above zero and the loop would never end. The coroutine runs on RewardPages
    // itself.
    RewardPages.StartCoroutine_Auto(RewardPages.showReward(param));
  }
}
}
