using System;
using UnityEngine;

//点将窗口的一个标志球：点一下选中要更换的（isClick，亮起 ChooseHero_icon_effect_1），再点取消；
//CheckHero_Change_Btn 按 isClick 发出要换的球，CheckHero_Init 换好后清掉
[Serializable]
public class CheckHero_BallItem : MonoBehaviour
{
public bool isClick;

public virtual void on_release(){
  isClick = !isClick;
  transform.Find("ChooseHero_icon_effect_1").gameObject.SetActive(isClick);
}
}
