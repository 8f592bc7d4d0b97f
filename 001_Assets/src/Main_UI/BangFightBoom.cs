/*
 * Toggles the Boom child on each ship of both sides; set_team_num must come first, or the counts
 * stay 0 and nothing changes.
 */
using System;
using UnityEngine;
using haxe.lang;

//帮战海战场景（BangFight_3D_Scene）的炮火：BangFightMain 发 set_team_num（两方在场的船数 a_num / d_num），start_boom / end_boom 让这些船的 Boom 开炮 / 停炮
[Serializable]
public class BangFightBoom : MonoBehaviour
{
private int a_num;

private int d_num;

public virtual void set_team_num(DynamicObject _v){
  a_num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "a_num"));
  d_num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "d_num"));
}

public virtual void start_boom(){
  boom(true);
}

public virtual void end_boom(){
  boom(false);
}

private void boom(bool _on){
  // Ships are looked up as Ship/Ship_A1 through Ship_A{a_num}; a missing ship makes Find return
  // null and this line throw.
  for(int i = 1; i <= a_num; i++) transform.Find("Ship/Ship_A" + i + "/Boom").gameObject.SetActive(_on);
  for(int i = 1; i <= d_num; i++) transform.Find("Ship/Ship_D" + i + "/Boom").gameObject.SetActive(_on);
}
}
