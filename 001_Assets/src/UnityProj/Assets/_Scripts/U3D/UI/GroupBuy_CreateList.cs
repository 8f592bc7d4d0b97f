/*
 * Lays out the group-buy hero list. An on_HxGroupBuyInit notification named HeroInit supplies
 * HeroList and CurPage. The old entries are destroyed, one GroupBuyItem prefab is built per hero,
 * and Page_Drag_New is told the page count. Each entry gets its hero record, head sprite, name,
 * price and a buy/active button or status icon chosen by BuyStatus. Entries are placed in a grid
 * of 4 columns by 2 rows, 8 per page, with pages stacked vertically. CurrentPage is shared: it is
 * set by the init event, updated by page drags, and read by GroupBuy_Button.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityScript.Lang;

[Serializable]
public class GroupBuy_CreateList : GatherHero_Hero_Info_Base
{
public Transform GroupBuyItem;

/// <summary>
/// Horizontal step between the 4 columns within a page.
/// </summary>
private float rowSpacing;

/// <summary>
/// Vertical step between the two rows within a page.
/// </summary>
private float lineSpacing;

private int row;

private int line;

private int EachPageShowNum;

/// <summary>
/// Vertical offset added for each full page of 8 entries.
/// </summary>
private float EachPageDis;

/// <summary>
/// Starts at 1. It is overwritten by each HeroInit event and by on_drag_over_page_change.
/// </summary>
public int CurrentPage;

private ArrayList AllHeroInfoList;

public GroupBuy_CreateList()
{
    this.rowSpacing = 0.33f;
    this.lineSpacing = 0.024f;
    this.row = 4;
    this.line = 2;
    this.EachPageShowNum = 8;
    this.EachPageDis = 0.0604f;
    this.CurrentPage = 1;
    this.AllHeroInfoList = new ArrayList();
}

/// <summary>
/// The base Awake runs first, and then this component subscribes to list initialisation.
/// </summary>
public override void  Awake (){
base.Awake();
NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGroupBuyInit");
}

public virtual void  on_HxGroupBuyInit (Notification e){
object eventName = Reflect.field(e.data, "EventThingsName");
GroupBuy_CreateList _self = this;
if (RuntimeServices.EqualityOperator(eventName, "HeroInit"))
{
object objectHeroInfos = Reflect.field(Reflect.field(e.data, "EventParam"), "HeroList");
float targetNum = HxArray.getLength((Array)RuntimeServices.Coerce(objectHeroInfos, typeof(Array)));
this.CurrentPage = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(e.data, "EventParam"), "CurPage"));
// The old entries are cleared before new ones are built, so re-initialising does not stack a
// second set of entries over the first.
destoryAllList();
for (int i = 0; i < targetNum; i++)
{
// create_item never yields, so each entry is fully built during this call, in index order.
StartCoroutine(_self.create_item(i, objectHeroInfos));
}
// targetNum is a float, so this is true division rounded up. For example, 13 heroes gives
// ceil(13/8) = 2 pages, and 0 heroes gives 0 pages.
int allpage = (int)Mathf.Ceil(targetNum / this.EachPageShowNum);
float DragPlaceY = 4.69f;
Page_Drag_New pageDrag = (Page_Drag_New)base.transform.GetComponent("Page_Drag_New");
pageDrag.init_page_info(allpage, this.CurrentPage, DragPlaceY);
}
}

private IEnumerator  create_item (int i, object heroInfo){
DynamicObject heroInfo1 = null;
The_2D_Tile_Sprite_MeshUV temp_heroHead = null;
TextMesh temp_heroName = null;
TextMesh temp_heroGesture = null;
GroupBuyItem temp_gesture = null;
string spriteY = null;
Transform temp_name = null;
heroInfo1 = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(heroInfo, typeof(Array)), i), typeof(DynamicObject));
Transform temp_createHero = (Transform)UnityEngine.Object.Instantiate(this.GroupBuyItem);
temp_createHero.parent = this.gameObject.transform;
temp_gesture = (GroupBuyItem)temp_createHero.gameObject.GetComponent("GroupBuyItem");
temp_gesture.HeroItemInfo = heroInfo1;
temp_heroHead = (The_2D_Tile_Sprite_MeshUV)temp_createHero.FindChild("GroupBuyItem_Head").GetComponent("The_2D_Tile_Sprite_MeshUV");
temp_heroHead.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(heroInfo1, "HeadPoint"), "X"));
temp_heroHead.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(heroInfo1, "HeadPoint"), "Y"));
temp_heroHead.set_mesh_uv();
Button_Move_New btn_move = (Button_Move_New)temp_createHero.FindChild("GroupBuyItem_Head").GetComponent("Button_Move_New");
btn_move.set_drag_back(this.transform.gameObject);
temp_name = temp_createHero.FindChild("GroupBuyItem_name_text");
temp_heroName = (TextMesh)temp_name.GetComponent(typeof(TextMesh));
temp_heroName.text = (string)RuntimeServices.Coerce(Reflect.field(heroInfo1, "HeroName"), typeof(string));
temp_heroGesture = (TextMesh)temp_createHero.FindChild("GroupBuyItem_Text_Price").GetComponent(typeof(TextMesh));
temp_heroGesture.text = Reflect.field(heroInfo1, "GesteBuy").ToString();
Transform temp_BuyIco = temp_createHero.FindChild("GroupBuyItem_BuyIco");
The_2D_Tile_Sprite_MeshUV temp_ico = (The_2D_Tile_Sprite_MeshUV)temp_BuyIco.GetComponent("The_2D_Tile_Sprite_MeshUV");
Transform temp_Buy = temp_createHero.FindChild("GroupBuyItem_Button_Buy");
Transform temp_Buy_text_Tf = temp_Buy.FindChild("GroupBuyItem_Text_BuyTf");
TextMesh temp_Buy_text = (TextMesh)temp_Buy_text_Tf.GetComponent(typeof(TextMesh));
int status = RuntimeServices.UnboxInt32(Reflect.field(heroInfo1, "BuyStatus"));
// The name text takes its material from get_Materials_Grade, using the hero score child and the
// Quality string.
temp_name.renderer.material = this.get_Materials_Grade(temp_createHero.FindChild("GroupBuyItem_Hero_Score"), (string)RuntimeServices.Coerce(Reflect.field(heroInfo1, "Quality"), typeof(string)));
// Status 1 and 4 move the buy button to local y 100 and show the icon, with sprite column 813 or
// 692. Status 0 and 2 show the button with the text Buy or Active and move the icon to y 100. Any
// other status leaves both where the prefab put them.
if (RuntimeServices.EqualityOperator(status, 1))
{
temp_Buy.localPosition = new Vector3(temp_Buy.localPosition.x, 100, temp_Buy.localPosition.z);
temp_BuyIco.localPosition = new Vector3(temp_BuyIco.localPosition.x, 0.850246f, temp_BuyIco.localPosition.z);
temp_ico.SpriteX = 813;
}
else
{
if (RuntimeServices.EqualityOperator(status, 0))
{
spriteY = "Buy";
temp_Buy.localPosition = new Vector3(temp_Buy.localPosition.x, 2.277202f, temp_Buy.localPosition.z);
temp_BuyIco.localPosition = new Vector3(temp_BuyIco.localPosition.x, 100, temp_BuyIco.localPosition.z);
temp_Buy_text.text = "购买";
}
else
{
if (RuntimeServices.EqualityOperator(status, 4))
{
temp_Buy.localPosition = new Vector3(temp_Buy.localPosition.x, 100, temp_Buy.localPosition.z);
temp_BuyIco.localPosition = new Vector3(temp_BuyIco.localPosition.x, 0.850246f, temp_BuyIco.localPosition.z);
temp_ico.SpriteX = 692;
}
else
{
if (RuntimeServices.EqualityOperator(status, 2))
{
spriteY = "Active";
temp_Buy.localPosition = new Vector3(temp_Buy.localPosition.x, 2.277202f, temp_Buy.localPosition.z);
temp_BuyIco.localPosition = new Vector3(temp_BuyIco.localPosition.x, 100, temp_BuyIco.localPosition.z);
temp_Buy_text.text = "激活";
}
}
}
}
GroupBuy_Button temp_button_param = (GroupBuy_Button)temp_Buy.GetComponent("GroupBuy_Button");
// This name selects the GroupBuy_Button branch. Buy opens the purchase dialog and Active posts an
// activation request. For status 1, 4 or any other value, the name is null and no branch matches.
temp_button_param.ButtonName = spriteY;
btn_move = (Button_Move_New)temp_Buy.GetComponent("Button_Move_New");
btn_move.set_drag_back(this.transform.gameObject);
temp_ico.set_mesh_uv();
temp_createHero.localPosition = new Vector3(-0.12f + i % this.EachPageShowNum % 4 * this.rowSpacing, temp_createHero.localPosition.y, temp_createHero.localPosition.z);
temp_createHero.localPosition = new Vector3(temp_createHero.localPosition.x, -0.009f + i / this.EachPageShowNum * this.EachPageDis + i % this.EachPageShowNum / 4 * this.lineSpacing, temp_createHero.localPosition.z);
this.AllHeroInfoList.Add(temp_createHero);
return UnityRuntimeServices.EmptyEnumerator;
}

public virtual void  on_drag_over_page_change (string _currentPage){
// The page arrives as a string from the drag component and is parsed to an integer.
this.CurrentPage = UnityBuiltins.parseInt(_currentPage);
}

/// <summary>
/// Entries are destroyed immediately rather than at the end of the frame, so their replacements
/// created in the same call do not overlap with them.
/// </summary>
public virtual void  destoryAllList (){
int allNum = this.AllHeroInfoList.Count;
for (int i = 0; i < allNum; i++)
{
Transform obj = this.AllHeroInfoList[i] as Transform;
UnityEngine.Object.DestroyImmediate(obj.gameObject);
}
this.AllHeroInfoList.Clear();
}
}
