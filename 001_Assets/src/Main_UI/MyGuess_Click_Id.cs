/*
 * Finds the data component on CrossServerWar(Clone) and sends one of three requests chosen by
 * ClickCode. Any code that is neither of the two matched codes requests a war report by id.
 */
using System;
using UnityEngine;

//我的竞猜一行的按钮（MyGuess_Init 填 id / info_id）：ClickCode 1004_11 看下注对象的资料，70_4 领取下注奖励，1004_10 看一局的战报
[Serializable]
public class MyGuess_Click_Id : MonoBehaviour
{
public string ClickCode;
public int id;
public string info_id;

public virtual void on_release(){
  CrossServerWar_Data data = (CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data));
  if(ClickCode == "1004_11") data.RequestPlayerInfo(info_id);
  else if(ClickCode == "70_4") data.GetGusetPrize(id);
  else data.RequestWarInfo(id);
}
}
