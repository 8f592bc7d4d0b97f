/*
 * Closing the confirm page moves it to x 20 and resets clicks to layer 1, then asks the chosen
 * cost button to spend. Before any setCode call, button stays 0.
 */
using System;
using UnityEngine;

//十二生肖花钻石的确认页（必中、直接开）的确定：收起确认页，由打开它的按钮花钻石（costGold）。
//setCode：打开它的按钮（m_costButtons 里的序号：0 直接开，1 必中）和它发的消息
[Serializable]
public class Twelve_Animals_Cost_Gold_OK_Button : MonoBehaviour
{
public Transform m_showCostGoldWarn;
public Transform[] m_costButtons;
private int button;

public virtual void setCode(int _button, string _code){
  button = _button;
}

public virtual void on_release(){
  ClickLayer.NowClickLayer = 1;
  Vector3 pos = m_showCostGoldWarn.position;
  pos.x = 20;
  m_showCostGoldWarn.position = pos;
  m_costButtons[button].SendMessage("costGold");
}
}
