/*
 * Builds and fills the grid of shop item slots. Create_all_Ietm instantiates Sell_Item copies laid
 * out in pages of twelve, three per row. Create_Ietm brings the first N slots to z -2 and pushes
 * the rest to z 50. Set_Item_Data writes one item's id, level, picture, name and price into a
 * slot. Create_all_Ietm must run before the other two, since both index AllItems.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class TattooShop_cut_set : MonoBehaviour
{
  [System.NonSerialized]
  private static float V_length = 2.027227f;
  [System.NonSerialized]
  private static float H_length = 0.892574f;
  [System.NonSerialized]
  private static float page_length = 3.658492f;
  [System.NonSerialized]
  private static int page_num = 2;
  [System.NonSerialized]
  private static int page_has_num = 12;
  public Transform Sell_Item;
  public Transform StartPoint;
  public GameObject Page_Drag_T;
  /// <summary>
  /// Holds the slot count after Create_all_Ietm and equals AllItems.Count.
  /// </summary>
  public int itemNums;
  public ArrayList AllItems;
  private Common_Param_function CommonJs;

  public virtual void Awake()
  {
    this.CommonJs = Common_Param_function.Instance();
  }

  public virtual void Create_all_Ietm(int ItemsNums)
  {
    // Replaces any earlier list; slots created before stay as children but are no longer tracked.
    this.AllItems = new ArrayList();
    for (int index1 = 0; index1 < ItemsNums; ++index1)
    {
      Vector3 position1;
      // For index 14: page 14 / 12 = 1, slot 14 % 12 = 2, column 2 % 3 = 2, row 2 / 3 = 0. That
      // gives x = start.x + 2 * V_length and y = start.y + 1 * page_length + 0 * H_length. Columns
      // step by V_length in x, while rows and pages step in y.
      position1.x = this.StartPoint.position.x + (index1 % page_has_num % 3) * V_length;
      position1.y = this.StartPoint.position.y + (index1 / page_has_num) * page_length + (index1 % page_has_num / 3) * H_length;
      position1.z = this.StartPoint.position.z;
      Transform element = UnityEngine.Object.Instantiate(this.Sell_Item, position1, Quaternion.identity) as Transform;
      element.parent = this.gameObject.transform;
      // Names run TattooShop_cut_item0, TattooShop_cut_item1 and so on.
      element.gameObject.name = RuntimeServices.op_Addition("TattooShop_cut_item", (object) index1);
      this.AllItems.Add((object) element);
    }
    this.itemNums = this.AllItems.Count;
  }

  public virtual void Create_Ietm(int ItemsNums)
  {
    for (int index1 = 0; index1 < this.AllItems.Count; ++index1)
    {
      Transform transform = this.AllItems[index1] as Transform;
      Vector3 localPosition = transform.localPosition;
      // Every slot is reset to z -2 first, so slots pushed back by an earlier call return when the
      // list grows.
      localPosition.z = -2;
      transform.localPosition = localPosition;
      // With 20 slots and ItemsNums 15, slots 15 to 19 end at z 50.
      if (index1 >= ItemsNums)
      {
        Vector3 hiddenPosition = transform.localPosition;
        hiddenPosition.z = 50;
        transform.localPosition = hiddenPosition;
      }
    }
  }

  public virtual void Set_Item_Data(int num, DynamicObject e)
  {
    Transform transform = this.AllItems[num] as Transform;
    GameObject buyBtn = transform.FindChild("TattooShop_buy_btn").gameObject;
    GameObject itemPic = transform.FindChild("TattooShop_Item_pic").gameObject;
    GameObject nameText = transform.FindChild("TattooShop_item_name_text").gameObject;
    GameObject priceText = transform.FindChild("TattooShop_item_price_text").gameObject;
    TattooShop_Buy_Btn buyBtnScript = (TattooShop_Buy_Btn) buyBtn.GetComponent("TattooShop_Buy_Btn");
    // The buy button and the picture both take the item's Index as ItemId, so both report the same
    // item.
    buyBtnScript.ItemId = Reflect.field(e, "Index");
    Button_Move_New buyBtnMove = (Button_Move_New) buyBtn.GetComponent("Button_Move_New");
    buyBtnMove.set_drag_back(this.Page_Drag_T);
    Button_Move_New itemPicMove = (Button_Move_New) itemPic.GetComponent("Button_Move_New");
    itemPicMove.set_drag_back(this.Page_Drag_T);
    GameObject activateTag = transform.FindChild("TattooShop_activate_tag").gameObject;
    GameObject levelText = transform.FindChild("TattooShop_item_Level_text").gameObject;
    GameObject levelTextBg = transform.FindChild("TattooShop_item_Level_text_bg").gameObject;
    // A Level of NoActive shows the activate tag and hides the level background and text. Any
    // other Level hides the tag and shows the level as text.
    if (object.Equals(Reflect.field(e, "Level"), (object) "NoActive"))
    {
      this.set_gameobject_show_hide(activateTag, 0.0f);
      this.set_gameobject_show_hide(levelTextBg, -2000f);
      // The empty color argument keeps the current material.
      this.set_gameobject_text_contents(levelText, string.Empty, string.Empty);
    }
    else
    {
      this.set_gameobject_show_hide(activateTag, -2000f);
      this.set_gameobject_show_hide(levelTextBg, 1.433797f);
      this.set_gameobject_text_contents(levelText, RuntimeServices.op_Addition(Reflect.field(e, "Level"), string.Empty), string.Empty);
    }
    TattooShop_Buy_Btn itemPicBuyBtn = (TattooShop_Buy_Btn) itemPic.GetComponent("TattooShop_Buy_Btn");
    itemPicBuyBtn.ItemId = Reflect.field(e, "Index");
    this.pic_position_set(itemPic, (DynamicObject) RuntimeServices.Coerce(Reflect.field(e, "Map"), typeof (DynamicObject)));
    this.set_gameobject_text_contents(nameText, (string) RuntimeServices.Coerce(Reflect.field(e, "Name"), typeof (string)), (string) RuntimeServices.Coerce(Reflect.field(e, "Quality"), typeof (string)));
    this.set_gameobject_text_contents(priceText, RuntimeServices.op_Addition(Reflect.field(e, "Points"), string.Empty), string.Empty);
  }

  public virtual void set_gameobject_show_hide(GameObject obj, float _p)
  {
    Vector3 localPosition = obj.transform.localPosition;
    localPosition.y = _p;
    obj.transform.localPosition = localPosition;
  }

  public virtual void set_gameobject_text_contents(GameObject obj, string text_s, string color)
  {
    TextMesh textMesh = (TextMesh) obj.GetComponent(typeof (TextMesh));
    textMesh.text = text_s;
    // Only a non-empty color swaps the material, using what get_text_color returns for that
    // string.
    if (color != string.Empty)
      ((MeshRenderer) obj.GetComponent(typeof (MeshRenderer))).renderer.material = this.CommonJs.get_text_color(color);
  }

  public virtual void pic_position_set(GameObject obj, DynamicObject p)
  {
    The_2D_Tile_Sprite_MeshUV spriteMeshUv = (The_2D_Tile_Sprite_MeshUV) obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
    // Map X and Y pick the sprite cell, and set_mesh_uv applies them to the mesh.
    spriteMeshUv.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
    spriteMeshUv.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
    spriteMeshUv.set_mesh_uv();
  }

  public virtual void Main()
  {
  }
}
