/*
 * Receives Show and Hide for the item-use popup. Show copies the item's Id and Index into
 * Use_ID_Num, takes Max as the upper count and resets the count and its text to zero. Hide
 * restores click layer 1 and removes the whole popup through its parent.
 */
using System;
using UnityEngine;
using haxe.lang;

//背包的使用弹框（Bag_pop_frame_int 上）：Show 带着物品 {Id, Index, Max, Name}，数量从 0 起由加减按钮改（最多 Max），
//使用按钮把 Use_ID_Num（含 Nums）发给背包；Hide 关掉弹框。丹药、合成与使用的数量是同一个
[Serializable]
public class Bag_pop_frame_show_close : MonoBehaviour
{
/// <summary>
/// Rebuilt on each Show, so counts from an earlier item do not carry over.
/// </summary>
public DynamicObject Use_ID_Num;
public int use_Num;
public int use_MaxNum;
/// <summary>
/// nums, pillMaxNum and propMaxNum are aliases for the same two fields, so every kind of use shares
/// one count and one limit.
/// </summary>
public int nums { get { return use_Num; } set { use_Num = value; } }
public int pillMaxNum { get { return use_MaxNum; } }
public int propMaxNum { get { return use_MaxNum; } }
public TextMesh Num_Text;
public TextMesh Name_Text;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBagPopFrameShowClose");
}

public virtual void on_HxBagPopFrameShowClose(Notification e){
  object things_name = Reflect.field(e.data, "EventThingsName");
  if("Show".Equals(things_name)){
    object _v = Reflect.field(e.data, "EventParam");
    Use_ID_Num = new DynamicObject();
    Reflect.setField(Use_ID_Num, "Id", Reflect.field(_v, "Id"));
    Reflect.setField(Use_ID_Num, "Index", Reflect.field(_v, "Index"));
    use_MaxNum = Convert.ToInt32(Reflect.field(_v, "Max"));
    use_Num = 0;
    Num_Text.text = "0";
    // Appending an empty string turns a null Name into empty text instead of throwing.
    Name_Text.text = Reflect.field(_v, "Name") + "";
  }
  else if("Hide".Equals(things_name)){
    ClickLayer.NowClickLayer = 1;
    // Destroys the parent, so the popup's whole object tree goes with it.
    Destroy(transform.parent.gameObject);
  }
}
}
