using System;
using UnityEngine;

//活动转盘的转盘（ActivityTurn_Button_Down_RT 转动时把"转动中"标记 turn_now 移上来）
[Serializable]
public class ActivityTurn_Thing_Cut : MonoBehaviour
{
public Transform turn_now;
}
