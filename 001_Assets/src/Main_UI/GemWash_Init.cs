/*
 * Rebuilds the gem list and the selected-gem panel from each Init message. Listed gems sit in a
 * five-column grid and get SelectBar so a click can move the selection frame. The panel shows the
 * selected gem's name, sprite, properties with locked ones marked, and the cost text.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

//宝石洗练窗口的内容（与 GemWash_Show_Hide 同一物体）：HxGemSuccinct 发 HxGemWashInit（Init）——
//{Gems: [{Index, HeadPoint, Property}], Select: 放上的宝石 {Name, Level, HeadPoint, Props, Locked}（没有为 null）, Stones, Gold}；
//列出宝石（GemItem，点击选中），显示放上的宝石、它的属性（锁定的标出）和花费；Deleate_AllProp 删掉列出的宝石
[Serializable]
public class GemWash_Init : MonoBehaviour
{
public Transform GemItem;
public Transform ListStart;
public Transform SelectBar;
public Transform GemSlot;
public TextMesh[] Props;
public TextMesh CostText;
/// <summary>
/// Tracks spawned gem items so each refresh can destroy them before rebuilding.
/// </summary>
private ArrayList items = new ArrayList();

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGemWashInit");
}

public virtual void On_HxGemWashInit(Notification e){
  object init = Reflect.field(e.data, "EventParam");
  Array gems = (Array)Reflect.field(init, "Gems");
  // Clears the previous list first, so repeated Init messages do not stack items.
  Deleate_AllProp();
  for(int i = 0; i < gems.length; i++){
    // Grid spacing is 0.8: gem 7 sits in column 2, row 1, offset by (+1.6, −0.8).
    Transform item = (Transform)Instantiate(GemItem, ListStart.position + new Vector3(i % 5 * 0.8f, -(i / 5) * 0.8f, 0), Quaternion.identity);
    item.parent = ListStart.parent;
    item.name = "GemWash_Gem" + i;
    set_uv(item, Reflect.field(gems[i], "HeadPoint"));
    ((TextMesh)item.Find("Text").GetComponent(typeof(TextMesh))).text = Std.@string(Reflect.field(gems[i], "Property"));
    GemWash_Gem_Select select = (GemWash_Gem_Select)item.GetComponent(typeof(GemWash_Gem_Select));
    select.selectBar = SelectBar;
    // Passes the gem's Index on, which its selection script uses when the gem is clicked.
    select.setIndex(RuntimeServices.UnboxInt32(Reflect.field(gems[i], "Index")));
    items.Add(item);
  }
  object gem = Reflect.field(init, "Select");
  // With no selected gem, an empty list makes every property line blank and locked stays 0.
  Array props = gem == null ? new Array<object>() : (Array)Reflect.field(gem, "Props");
  int locked = gem == null ? 0 : RuntimeServices.UnboxInt32(Reflect.field(gem, "Locked"));
  ((TextMesh)GemSlot.Find("Name").GetComponent(typeof(TextMesh))).text = gem == null ? "" : Std.@string(Reflect.field(gem, "Name")) + " Lv." + Std.@string(Reflect.field(gem, "Level"));
  if(gem != null) set_uv(GemSlot, Reflect.field(gem, "HeadPoint"));
  else{ Vector3 barPos = SelectBar.localPosition; barPos.y = -30; SelectBar.localPosition = barPos; }
  for(int i = 0; i < Props.Length; i++)
    Props[i].text = i < props.length ? Std.@string(props[i]) + (i < locked ? "（锁定）" : "") : "";
  CostText.text = "洗练石：" + Std.@string(Reflect.field(init, "Stones")) + "  金币洗练：" + Std.@string(Reflect.field(init, "Gold"));
}

private static void set_uv(Transform t, object point){
  // X and Y give the tile's position on the sprite sheet; a point without them fails to unbox.
  The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(t.gameObject, RuntimeServices.UnboxSingle(Reflect.field(point, "X")), RuntimeServices.UnboxSingle(Reflect.field(point, "Y")));
}

public virtual void Deleate_AllProp(){
  // Destroys the items at once, so the rebuild never sees leftovers.
  foreach(Transform item in items) DestroyImmediate(item.gameObject);
  items.Clear();
}
}
