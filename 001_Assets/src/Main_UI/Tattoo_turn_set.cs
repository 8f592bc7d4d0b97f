/*
 * HxTattooTurnInit creates items on demand up to the requested index and fills that item's sprite,
 * name color and click data. While select_start is set, Update counts frames in time_s and steps
 * the selector over the items.
 */
using System;
using System.Collections;
using UnityEngine;
using haxe.lang;

//纹章转盘：转盘上的纹章（Tattoo_Item 放在 Points 的位置上）与选中框；select_start 时选中框每 3 帧走一格，
//转满两圈后停在 trunLastNum：收起"立即"按钮，类型按钮换成 trunType，告诉逻辑转完了（TurnEnd）
[Serializable]
public class Tattoo_turn_set : MonoBehaviour
{
public Transform Tattoo_Item;
public Transform[] Points;
public Transform turn_now;
public Transform Tattoo_turn_select;
public int trunLastNum;
public string trunType;
public int time_s;
public bool select_start;
private ArrayList AllTattoo = new ArrayList();

//第 i 个纹章：{Index, SampleId, Name, Quality, Map}
public virtual void HxTattooTurnInit(int i, DynamicObject _v){
  // Creates every missing item from the current count up to i, so init calls may arrive out of
  // order; Points needs more than i entries.
  for(int n = AllTattoo.Count; n <= i; n++){
    Transform t = (Transform)UnityEngine.Object.Instantiate(Tattoo_Item, Points[n].position, Quaternion.identity);
    t.parent = transform;
    t.gameObject.name = "Tattoo_turn_item" + n;
    AllTattoo.Add(t);
  }
  Transform item = (Transform)AllTattoo[i];
  DynamicObject map = (DynamicObject)Reflect.field(_v, "Map");
  The_2D_Tile_Sprite_MeshUV sp = (The_2D_Tile_Sprite_MeshUV)item.GetComponent("The_2D_Tile_Sprite_MeshUV");
  sp.SpriteX = Convert.ToSingle(Reflect.field(map, "X"));
  sp.SpriteY = Convert.ToSingle(Reflect.field(map, "Y"));
  sp.set_mesh_uv();
  Transform name = item.Find("Tattoo_turn_item_name");
  ((TextMesh)name.GetComponent(typeof(TextMesh))).text = (string)Reflect.field(_v, "Name");
  name.renderer.material = Common_Param_function.Instance().get_text_color((string)Reflect.field(_v, "Quality"));
  ((Tattoo_turn_click_Tattoo)item.GetComponent("Tattoo_turn_click_Tattoo")).set_Prop_param((string)Reflect.field(_v, "SampleId"), Convert.ToInt32(Reflect.field(_v, "Index")));
}

//选中框移到第 num 格
public virtual void setFinalPosition(int num){
  // Indices past the item count are ignored.
  if(num < AllTattoo.Count) Tattoo_turn_select.position = ((Transform)AllTattoo[num]).position;
}

public virtual void Update(){
  if(!select_start || AllTattoo.Count == 0) return;
  ++time_s;
  // Moves only on every third frame.
  if(time_s % 3 != 0) return;
  int step = time_s / 3;
  setFinalPosition(step % AllTattoo.Count);
  // With 8 items and trunLastNum 3, the first step that is 16 or more with step % 8 == 3 is 19, so
  // the spin stops at frame 57 on item 3. time_s keeps counting from whatever value it holds.
  if(step < AllTattoo.Count * 2 || step % AllTattoo.Count != trunLastNum) return;
  select_start = false;
  Vector3 pos = turn_now.position;
  pos.y = -20;
  turn_now.position = pos;
  // Without options, SendMessage logs an error if the parent has no Set_Type_Turn.
  transform.parent.SendMessage("Set_Type_Turn", trunType);
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Tattoo");
  Reflect.setField(_data, "EventFrom", "UITattooTurn");
  Reflect.setField(_data, "EventThingsName", "TurnEnd");
  Reflect.setField(_data, "EventParam", trunLastNum);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}

public virtual void Deleate_AllTattoo(){
  // DestroyImmediate removes the items at once, and the list is then cleared so that later init
  // calls create new items.
  foreach(Transform t in AllTattoo) UnityEngine.Object.DestroyImmediate(t.gameObject);
  AllTattoo.Clear();
}
}
