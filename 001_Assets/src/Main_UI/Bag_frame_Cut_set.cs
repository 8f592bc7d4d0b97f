/*
 * Builds 60 item cells laid out as the previous, current and next page, and refills them cell by
 * cell from bag data. Each cell's button child carries a Bag_frame_Button_Down_RT, so filling a
 * cell also tells its button which item to send on click. The sell, select and arrow overlays are
 * shown by moving child markers into place or off screen, not by enabling them.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

//背包的物品格（Bag_frame_cut_thing 上）：上一页、当前页、下一页各 20 格，Bag_frame_Accept 按页填入物品
[Serializable]
public class Bag_frame_Cut_set : MonoBehaviour
{
public Transform Bag_frame_Prop;
public Transform StartPoint;
/// <summary>
/// Used by the sell-frame pass to hide markers on cells past the last item.
/// </summary>
public int Sell_NUm_Can; //列表中的物品数
private ArrayList AllProp;
/// <summary>
/// Despite the name, this is the horizontal spacing between columns.
/// </summary>
[NonSerialized] private static float V_length = 0.745f;
/// <summary>
/// Vertical spacing between rows inside a page.
/// </summary>
[NonSerialized] private static float H_length = 0.72f;
/// <summary>
/// Vertical distance between page blocks.
/// </summary>
[NonSerialized] private static float page_length = 3.617188f;
[NonSerialized] private static int page_has_num = 20;
[NonSerialized] private static int page_max_num_per_line = 4;

public virtual void Awake(){
  AllProp = new ArrayList();
  // 3 × 20 = 60 cells: indices 0–19, 20–39 and 40–59 form the three page blocks.
  for(int i = 0; i < page_has_num * 3; i++){
    Vector3 pos = StartPoint.position;
    // Column is i % 20 % 4; for example, i = 25 gives cell 5 of its page, column 1, so x moves by
    // 0.745.
    pos.x += i % page_has_num % page_max_num_per_line * V_length;
    // Page offset (i / 20 − 1) is −1, 0 or +1; for i = 25 it is 0, and row 5 / 4 = 1 gives y −
    // 0.72, while i = 5 also drops by 3.617188.
    pos.y += (i / page_has_num - 1) * page_length - i % page_has_num / page_max_num_per_line * H_length;
    Transform prop = UnityEngine.Object.Instantiate(Bag_frame_Prop, pos, Quaternion.identity) as Transform;
    prop.parent = transform;
    // Names are unique per index, which keeps cells findable by name.
    prop.gameObject.name = "Bag_frame_Prop" + i;
    AllProp.Add(prop);
  }
}

/// <summary>
/// Every cell exposes its clickable part through this child name; a cell without it makes the
/// callers fail.
/// </summary>
private Transform prop_button(int num){
  return ((Transform)AllProp[num]).Find("Bag_frame_right_frame_button");
}

//第 num 格：物品（flag）或空格
public virtual void HxBagFrameAccept_ALLGoods(int num, haxe.lang.DynamicObject _v, haxe.lang.DynamicObject null_v, bool flag){
  // Without an item (flag false), null_v supplies the sprite position and amount, level and
  // combine all fall back to zero.
  Transform button = prop_button(num);
  // HeadPoint holds the X and Y of the item's tile in the sprite sheet.
  object point = flag ? Reflect.field(_v, "HeadPoint") : null_v;
  The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(button.gameObject, RuntimeServices.UnboxSingle(Reflect.field(point, "X")), RuntimeServices.UnboxSingle(Reflect.field(point, "Y")));
  // Counts of 0 or 1 show no number; a level of 0 shows no "+" label.
  int amount = flag ? RuntimeServices.UnboxInt32(Reflect.field(_v, "Amount")) : 0;
  int level = flag ? RuntimeServices.UnboxInt32(Reflect.field(_v, "Level")) : 0;
  ((TextMesh)button.GetComponent(typeof(TextMesh))).text = amount > 1 ? amount.ToString() : string.Empty;
  ((TextMesh)button.Find("Level_Text").GetComponent(typeof(TextMesh))).text = level != 0 ? "+" + level : string.Empty;
  ((Common_arrow_Combine)button.Find("Arrow").GetComponent("Common_arrow_Combine")).set_commbine_flag(flag ? RuntimeServices.UnboxInt32(Reflect.field(_v, "Combine")) : 0);
  Bag_frame_Button_Down_RT down = (Bag_frame_Button_Down_RT)button.GetComponent("Bag_frame_Button_Down_RT");
  // The arrow marker is always shown on filled cells, and the selection marker follows the item's
  // Select flag.
  if(flag){
    HxBagFrameAccept_ALLGoods_Sell(num, "Arrow", true, "Arrow_p");
    HxBagFrameAccept_ALLGoods_Sell(num, "button_select", RuntimeServices.ToBool(Reflect.field(_v, "Select")), "button_select_p");
    object identity = Reflect.field(_v, "Identity");
    // The button gets the item's Identity Id and Index, which get_index later matches in
    // HxBagFrameAccept_select.
    down.set_Prop_param((string)Reflect.field(identity, "Id"), RuntimeServices.UnboxInt32(Reflect.field(identity, "Index")));
  }
  else
    down.set_Prop_param(string.Empty, -1);
}

//第 num 格的 name（出售框、选中框、箭头）：显示时放到 pos_name 处，否则移出画面
public virtual void HxBagFrameAccept_ALLGoods_Sell(int num, string name, bool flag, string pos_name){
  Transform button = prop_button(num);
  // y = −30 parks the marker off screen; otherwise it takes the local position of the pos_name
  // placeholder.
  button.Find(name).localPosition = flag ? button.Find(pos_name).localPosition : new Vector3(0, -30, 0);
}

//从 start 格起，放着物品的格显示（或都隐藏）name；now_page 是当前页（第 20 格起）
public virtual void HxBagFrameAccept_ALLGoods_Sell_frame(int start, string name, bool flag, string pos_name, int now_page){
  for(int i = start; i < AllProp.Count; i++){
    // Maps cell i to an item index with the current page in the middle block; now_page = 1 and i =
    // 20 gives 0, while i = 0 gives −20 and is hidden.
    int goods_index = (now_page - 2) * page_has_num + i;
    // With Sell_NUm_Can = 25 and now_page = 2, cells 0–24 show the marker and 25–59 do not; flag
    // false hides it everywhere from start on.
    HxBagFrameAccept_ALLGoods_Sell(i, name, flag && goods_index >= 0 && goods_index < Sell_NUm_Can, pos_name);
  }
}

//出售时选中（或取消）一件：{Index, Select}
public virtual void HxBagFrameAccept_select(haxe.lang.DynamicObject _v){
  // Scans all 60 cells and updates every cell whose button index equals the given Index.
  for(int i = 0; i < AllProp.Count; i++)
    if(((Bag_frame_Button_Down_RT)prop_button(i).GetComponent("Bag_frame_Button_Down_RT")).get_index() == RuntimeServices.UnboxInt32(Reflect.field(_v, "Index")))
      HxBagFrameAccept_ALLGoods_Sell(i, "button_select", RuntimeServices.ToBool(Reflect.field(_v, "Select")), "button_select_p");
}

/// <summary>
/// Destroys the cells at once rather than at frame end, so rebuilt cells do not coexist with old
/// ones.
/// </summary>
public virtual void Deleate_AllProp(){
  for(int i = 0; i < AllProp.Count; i++)
    UnityEngine.Object.DestroyImmediate(((Transform)AllProp[i]).gameObject);
  // Clearing the list is needed because later calls index cells by position in AllProp.
  AllProp.Clear();
}
}
