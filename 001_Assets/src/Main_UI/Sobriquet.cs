/*
 * On init, rebuilds the title list from the EventParam array, placing one item per entry 1.2 units
 * apart, then chooses the title to show. The choice is the current title if it is still present,
 * else the first title with State 2, else the first entry. refreshSobInfo marks the matching row
 * as selected and copies that entry's name, level and description into Info.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//称号窗口：列出 HxSobriquet 的称号（on_HxSobriquet_Init），点中的一个（CurrentId）在右边显示；
//Sobriquet_Item_Click 点选（refreshSobInfo），Sobriquet_Button 把 CurrentId 发出去
[Serializable]
public class Sobriquet : MonoBehaviour
{
public Transform Sobriquet_Item;
public Transform List;
public Transform Info;
public string CurrentId;
private global::Array AllInfo;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSobriquet_Init");
}

//[{Id, Name, Level, State, StateText, Des}]
public virtual void on_HxSobriquet_Init(Notification e){
  AllInfo = (global::Array)Reflect.field(e.data, "EventParam");
  // Destroy takes effect at the end of the frame, so the old items are still children of List
  // during this call.
  foreach(Transform old in List) UnityEngine.Object.Destroy(old.gameObject);
  string shown = null;
  for(int i = 0; i < AllInfo.length; i++){
    object one = AllInfo[i];
    Transform item = (Transform)UnityEngine.Object.Instantiate(Sobriquet_Item);
    item.name = "Item_" + i;
    item.parent = List;
    item.localPosition = new Vector3(0, -1.2f * i, 0);
    ((Sobriquet_Item_Click)item.GetComponent("Sobriquet_Item_Click")).Sobriquet_Id = (string)Reflect.field(one, "Id");
    set_text(item, "Name", Reflect.field(one, "Name"));
    set_text(item, "Level", RuntimeServices.op_Addition("Lv.", Reflect.field(one, "Level")));
    set_text(item, "State", Reflect.field(one, "StateText"));
    // A match on CurrentId replaces an earlier State 2 pick, because the State 2 branch only fills
    // an empty choice; entries A (State 2) and B (CurrentId) give B.
    if(RuntimeServices.EqualityOperator(Reflect.field(one, "Id"), CurrentId) || shown == null && RuntimeServices.EqualityOperator(Reflect.field(one, "State"), 2)) shown = (string)Reflect.field(one, "Id");
  }
  // When nothing is picked, AllInfo[0] is read, so the array must not be empty.
  refreshSobInfo(shown ?? (string)Reflect.field(AllInfo[0], "Id"));
}

/// <summary>
/// Rows are matched by the Sobriquet_Id stored on each item, and the info by scanning AllInfo; an
/// unknown id deselects every row and leaves the Info text as it was.
/// </summary>
public virtual void refreshSobInfo(string _id){
  CurrentId = _id;
  foreach(Transform item in List){
    bool selected = ((Sobriquet_Item_Click)item.GetComponent("Sobriquet_Item_Click")).Sobriquet_Id == _id;
    item.Find("Selected").renderer.enabled = selected;
  }
  for(int i = 0; i < AllInfo.length; i++){
    if(!RuntimeServices.EqualityOperator(Reflect.field(AllInfo[i], "Id"), _id)) continue;
    set_text(Info, "Name", Reflect.field(AllInfo[i], "Name"));
    set_text(Info, "Level", RuntimeServices.op_Addition("Lv.", Reflect.field(AllInfo[i], "Level")));
    set_text(Info, "Des", Reflect.field(AllInfo[i], "Des"));
  }
}

/// <summary>
/// Adding to an empty string turns any value into text for the TextMesh.
/// </summary>
private static void set_text(Transform _t, string _child, object _text){
  ((TextMesh)_t.Find(_child).GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(string.Empty, _text);
}
}
