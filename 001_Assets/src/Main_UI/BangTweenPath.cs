using System;
using UnityEngine;

//帮战海战场景中一条船的航线：path 为途经点，BangFightMain.set_ship_pos 把船放到 path[0]
[Serializable]
public class BangTweenPath : MonoBehaviour
{
public Transform[] path;
}
