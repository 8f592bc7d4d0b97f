/*
 * Refuses one helper by sending a RefuseHelp dojo event with the stored player id, but only while
 * this button's renderer is visible.
 */
using System;
using UnityEngine;
using haxe.lang;

//道场助威信息里拒绝某个助威者
[Serializable]
public class Tong_Dojo_Refuse_Help_Btn_Clicked : MonoBehaviour
{
private int PlayerId;

public virtual void set_player_id(int _id){
  PlayerId = _id;
}

public virtual void on_release(){
  if(!renderer.enabled) return;
  Tong_Dojo_Require_Help_Btn_Clicked.send("RefuseHelp", PlayerId, this);
}
}
