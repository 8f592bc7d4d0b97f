using System;
using UnityEngine;

//按动画名取得人物的预制体
[Serializable]
public class Goals
{
public static Transform get_prefab_by_aniname(string _aniname){
  return (Transform)Resources.Load(_aniname, typeof(Transform));
}
}
