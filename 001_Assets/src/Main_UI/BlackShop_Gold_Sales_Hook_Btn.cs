/*
 * Flips a checked flag on each release; other scripts read hookTag.
 */
using System;
using UnityEngine;

//勾选按钮：点击切换是否勾选（hookTag）
[Serializable]
public class BlackShop_Gold_Sales_Hook_Btn : MonoBehaviour
{
public bool hookTag;

public virtual void on_release(){
  hookTag = !hookTag;
}
}
