using System;
using UnityEngine;

//按动画名取得人物的预制体
[Serializable]
public class Goals
{
//设备性能："low" 时低配设备关闭部分特效
public static string iso_device_performance = "high";

public static Texture2D get_scence_texture_by_aniname(string _aniname){
  return (Texture2D)Resources.Load(_aniname, typeof(Texture2D));
}

public static Transform get_prefab_by_aniname(string _aniname){
  return (Transform)Resources.Load(_aniname, typeof(Transform));
}
}
