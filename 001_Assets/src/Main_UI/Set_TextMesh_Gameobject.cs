/*
 * Reacts only to broadcasts whose name equals this object's name, writing num as the text or
 * swapping in the text material for Quality.
 */
using System;
using UnityEngine;

//窗口 BroadcastMessage 的文字：{name, num} 里 name 与本物体同名时显示 num；{name, Quality} 换成该颜色的文字材质
[Serializable]
public class Set_TextMesh_Gameobject : MonoBehaviour
{
public virtual void set_TextMesh_gameobject(object _v){
  if(name == Std.@string(Reflect.field(_v, "name")))
  ((TextMesh)GetComponent(typeof(TextMesh))).text = Std.@string(Reflect.field(_v, "num"));
}

public virtual void set_MeshRenderer_gameobject(object _v){
  if(name == Std.@string(Reflect.field(_v, "name")))
  renderer.material = Common_Param_function.Instance().get_text_color(Std.@string(Reflect.field(_v, "Quality")));
}
}
