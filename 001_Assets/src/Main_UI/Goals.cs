/*
 * Static helpers that load assets by path from Resources and cast them to Texture2D or Transform,
 * plus a call that unloads unused assets and two settings shared across scenes.
 */
using System;
using UnityEngine;

//按动画名取得人物的预制体
[Serializable]
public class Goals
{
//设备性能："low" 时低配设备关闭部分特效
public static string iso_device_performance = "high";

public static Texture2D get_scence_texture_by_aniname(string _aniname){
  // Resources.Load returns null when nothing of that type exists at the path, so callers receive
  // null and must check it.
  return (Texture2D)Resources.Load(_aniname, typeof(Texture2D));
}

public static Transform get_prefab_by_aniname(string _aniname){
  return (Transform)Resources.Load(_aniname, typeof(Transform));
}

//战斗特效的预制体
public static Transform get_prefab_battle_effect_by_aniname(string _aniname){
  return (Transform)Resources.Load(_aniname, typeof(Transform));
}

//当前战斗场景（普通 / 帮战）
public static string NowFightScence = "Scence3DModle_Normal";

//释放没有用到的资源
public static void release_resources(){
  Resources.UnloadUnusedAssets();
}
}
