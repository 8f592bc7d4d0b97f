/*
 * Shows the merge arrow only when the combine flag is non-zero.
 */
using System;
using UnityEngine;

//装备格上的箭头：可合成（flag 不为 0）时显示
[Serializable]
public class Common_arrow_Combine : MonoBehaviour
{
public virtual void set_commbine_flag(int _flag){
  renderer.enabled = _flag != 0;
}
}
