using System;
using UnityEngine;
using Boo.Lang.Runtime;

//按编号换字：上层 BroadcastMessage("change_text_by_bin", {me, text})，me 是本物体的编号时把 text 换到本物体的 TextMesh 上
[Serializable]
public class Change_Text_By_Bin : MonoBehaviour
{
public int me;

public virtual void change_text_by_bin(object _v){
  if(RuntimeServices.EqualityOperator(Reflect.field(_v, "me"), me))
  ((TextMesh)GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(Reflect.field(_v, "text"), typeof(string));
}
}
