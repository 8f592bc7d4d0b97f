/*
 * Fills the twelve-animals prize grid from a server reward result. Old prize buttons under the
 * first prize position are destroyed. Each goods entry's protoId is then looked up in the bag for
 * its point, and the point's X and Y go, with the entry's index, to createWillGetPropList.
 * analysisSeverSendInformation does the same.
 */
using System;
using UnityEngine;
using haxe.lang;

//十二生肖的奖品：服务器答复的 rewardsResult（goods：[{protoId, amount}]）排进奖品格（Twelve_Animals_Accept.createWillGetPropList），换掉上一次的
[Serializable]
public class Twelve_Animals_Control : MonoBehaviour
{
public virtual void analysisReward(DynamicObject rewardsResult){
  Twelve_Animals_Accept accept = (Twelve_Animals_Accept)GetComponent(typeof(Twelve_Animals_Accept));
  for(int c = accept.m_fristPropsButtonPostion.childCount - 1; c >= 0; c--){
    Transform t = accept.m_fristPropsButtonPostion.GetChild(c);
    // Only children carrying Twelve_Animals_Button_Will_Get_Prop are removed; other children of
    // that position stay.
    if(t.GetComponent(typeof(Twelve_Animals_Button_Will_Get_Prop)) != null) DestroyImmediate(t.gameObject);
  }
  Array goods = (Array)Reflect.field(rewardsResult, "goods");
  // A missing goods field leaves the grid empty.
  for(int i = 0; goods != null && i < goods.length; i++){
    string id = (string)Reflect.field(goods[i], "protoId");
    object point = ((Hx_Goods_Goods)HxBagControl.instance().getGoodByProtoId(id)).getPoint();
    accept.createWillGetPropList(id, Convert.ToInt32(Reflect.field(point, "X")), Convert.ToInt32(Reflect.field(point, "Y")), i);
  }
}

//直接开前5张的奖品，同上
public virtual void analysisSeverSendInformation(DynamicObject rewardsResult){
  analysisReward(rewardsResult);
}
}
