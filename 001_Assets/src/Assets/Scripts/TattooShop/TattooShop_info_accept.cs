/*
 * Runs the item detail popup. An Init notification loads the item's id, index, unit price, max
 * count, picture, name and type, and resets the quantity to 1. Plus and Reduction keep the
 * quantity between 1 and Max and redraw the count and total. Look posts main_on_event with the
 * index, and Sure posts the id and quantity. Show and Hide play the window animation and switch
 * ClickLayer.NowClickLayer.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class TattooShop_info_accept : MonoBehaviour
{
  private string Shop_ID;
  private int Shop_Index;
  /// <summary>
  /// The chosen quantity, kept between 1 and Shop_Max_num by Plus and Reduction.
  /// </summary>
  private int Shop_NUM;
  private int Shop_Max_num;
  /// <summary>
  /// The unit price from the Init payload's Point; each total is Shop_NUM times this.
  /// </summary>
  private int point_num;

  public virtual void Awake()
  {
    // Defaults of 1 stop Plus from raising the quantity before any Init.
    this.Shop_NUM = 1;
    this.Shop_Max_num = 1;
    NotificationCenter.DefaultCenter().AddObserver((object) this, "on_HxTattooShopInfo");
  }

  public virtual void HxTatooShopInfo_Hide()
  {
    DynamicObject @object = new DynamicObject();
    Reflect.setField((object) @object, "EventType", (object) "click");
    Reflect.setField((object) @object, "EventNode", (object) "TattooShop");
    Reflect.setField((object) @object, "EventFrom", (object) "UITattooShopInfo");
    Reflect.setField((object) @object, "EventThingsName", (object) "Hide");
    // Hide sends no parameter, Look sends Shop_Index, and Sure sends a payload with Shop_ID and
    // Shop_NUM.
    Reflect.setField((object) @object, "EventParam", (object) null);
    NotificationCenter.DefaultCenter().PostNotification((object) this, "main_on_event", (object) @object);
  }

  public virtual void HxTatooShopInfo_Look()
  {
    DynamicObject @object = new DynamicObject();
    Reflect.setField((object) @object, "EventType", (object) "click");
    Reflect.setField((object) @object, "EventNode", (object) "TattooShop");
    Reflect.setField((object) @object, "EventFrom", (object) "UITattooShop");
    // This request carries the index from the last Init, and its EventFrom is UITattooShop rather
    // than UITattooShopInfo.
    Reflect.setField((object) @object, "EventThingsName", (object) "Tips");
    Reflect.setField((object) @object, "EventParam", (object) this.Shop_Index);
    NotificationCenter.DefaultCenter().PostNotification((object) this, "main_on_event", (object) @object);
  }

  public virtual void HxTatooShopInfo_Plus()
  {
    // With Max 3 and point_num 50, pressing Plus at 2 gives 3 and a total of 150. Pressing it
    // again keeps 3.
    if (this.Shop_NUM < this.Shop_Max_num)
      ++this.Shop_NUM;
    TextMesh textMesh = (TextMesh) this.transform.Find("TattooShop_Item_Info_nums_text").GetComponent("TextMesh");
    textMesh.text = RuntimeServices.op_Addition(string.Empty, (object) this.Shop_NUM);
    textMesh = (TextMesh) this.transform.Find("TattooShop_Item_Info_prices_text").GetComponent("TextMesh");
    textMesh.text = RuntimeServices.op_Addition(string.Empty, (object) (this.Shop_NUM * this.point_num));
  }

  public virtual void HxTatooShopInfo_Reduction()
  {
    // The quantity never drops below 1, and the labels are redrawn even when it is unchanged.
    if (this.Shop_NUM > 1)
      --this.Shop_NUM;
    TextMesh textMesh = (TextMesh) this.transform.Find("TattooShop_Item_Info_nums_text").GetComponent("TextMesh");
    textMesh.text = RuntimeServices.op_Addition(string.Empty, (object) this.Shop_NUM);
    textMesh = (TextMesh) this.transform.Find("TattooShop_Item_Info_prices_text").GetComponent("TextMesh");
    textMesh.text = RuntimeServices.op_Addition(string.Empty, (object) (this.Shop_NUM * this.point_num));
  }

  public virtual void HxTatooShopInfo_Sure()
  {
    DynamicObject obj = new DynamicObject();
    // The payload uses the Id from the last Init and the quantity after any Plus or Reduction
    // presses.
    Reflect.setField((object) obj, "Shop_ID", (object) this.Shop_ID);
    Reflect.setField((object) obj, "Shop_NUM", (object) this.Shop_NUM);
    DynamicObject @object = new DynamicObject();
    Reflect.setField((object) @object, "EventType", (object) "click");
    Reflect.setField((object) @object, "EventNode", (object) "TattooShop");
    Reflect.setField((object) @object, "EventFrom", (object) "UITattooShopInfo");
    Reflect.setField((object) @object, "EventThingsName", (object) "Sure");
    Reflect.setField((object) @object, "EventParam", (object) obj);
    NotificationCenter.DefaultCenter().PostNotification((object) this, "main_on_event", (object) @object);
  }

  public virtual void on_HxTattooShopInfo(Notification e)
  {
    object property = Reflect.field(e.data, "EventThingsName");
    if (object.Equals(property, (object) "Init"))
      this.on_HxTattooShopInfo_Init((DynamicObject) RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof (DynamicObject)));
    else if (object.Equals(property, (object) "Hide"))
    {
      this.animation.Play("Windows_Hide");
      // Hide sets layer 1 and Show sets layer 2. Names other than Init, Hide and Show are ignored.
      ClickLayer.NowClickLayer = 1;
    }
    else
    {
      if (!object.Equals(property, (object) "Show"))
        return;
      ClickLayer.NowClickLayer = 2;
      this.animation.Play("Windows_Show");
    }
  }

  public virtual void on_HxTattooShopInfo_Init(DynamicObject _v)
  {
    this.Shop_Max_num = RuntimeServices.UnboxInt32(Reflect.field(_v, "Max"));
    this.Shop_Index = RuntimeServices.UnboxInt32(Reflect.field(_v, "Index"));
    this.Shop_ID = (string) RuntimeServices.Coerce(Reflect.field(_v, "Id"), typeof (string));
    DynamicObject dynamicObject = (DynamicObject) RuntimeServices.Coerce(Reflect.field(_v, "Map"), typeof (DynamicObject));
    // This transform is the picture child, and the activate marker is looked up under it.
    Transform transform = this.transform.Find("TattooShop_Item_pic");
    The_2D_Tile_Sprite_MeshUV spriteMeshUv = (The_2D_Tile_Sprite_MeshUV) transform.GetComponent("The_2D_Tile_Sprite_MeshUV");
    spriteMeshUv.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(dynamicObject, "X"));
    spriteMeshUv.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(dynamicObject, "Y"));
    spriteMeshUv.set_mesh_uv();
    ColorTextMain colorTextMain = (ColorTextMain) this.transform.Find("TattooShop_Item_Info_tips").GetComponent("ColorTextMain");
    colorTextMain.change_text((string) RuntimeServices.Coerce(Reflect.field(_v, "Name"), typeof (string)));
    // NeedActivate puts the activate marker at its visible y; otherwise the marker moves down to y
    // -30.
    if (RuntimeServices.ToBool(Reflect.field(_v, "NeedActivate")))
    {
      Vector3 localPosition1 = transform.Find("TattooShop_activate").localPosition;
      localPosition1.y = -0.07837941f;
      transform.Find("TattooShop_activate").localPosition = localPosition1;
    }
    else
    {
      Vector3 localPosition2 = transform.Find("TattooShop_activate").localPosition;
      localPosition2.y = -30;
      transform.Find("TattooShop_activate").localPosition = localPosition2;
    }
    TextMesh pricesText = (TextMesh) this.transform.Find("TattooShop_Item_Info_prices_text").GetComponent("TextMesh");
    this.point_num = RuntimeServices.UnboxInt32(Reflect.field(_v, "Point"));
    pricesText.text = RuntimeServices.op_Addition(string.Empty, (object) this.point_num);
    // Quantity resets to 1 on every Init, so the shown total starts at the unit price.
    this.Shop_NUM = 1;
    TextMesh numsText = (TextMesh) this.transform.Find("TattooShop_Item_Info_nums_text").GetComponent("TextMesh");
    numsText.text = RuntimeServices.op_Addition(string.Empty, (object) this.Shop_NUM);
    // The type text sits on a child of the prices label.
    TextMesh typeText = (TextMesh) this.transform.Find("TattooShop_Item_Info_prices_text/TattooShop_Item_Info_prices").GetComponent("TextMesh");
    typeText.text = RuntimeServices.op_Addition(string.Empty, Reflect.field(_v, "Type"));
  }

  public virtual void Main()
  {
  }
}
