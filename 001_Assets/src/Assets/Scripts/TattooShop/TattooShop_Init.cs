/*
 * Fills the tattoo shop window when an Init notification arrives. It reads the item list, currency
 * tag, points and slot count from the event payload and writes the points label. It has the
 * TattooShop_cut_set child build its item slots once, then hides unused slots, sets the page count
 * on Page_Drag_New and pushes each item's data into its slot. Awake must run first, because it
 * caches the cut_set component and registers for the notification.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class TattooShop_Init : MonoBehaviour
{
  public Transform TattooShop_frame_cut_bg_T;
  public Transform StartPoint;
  private ArrayList AllItems;
  private TattooShop_cut_set TattooShopThingsJs;
  private Common_Param_function CommonJs;
  public object IteamArr;
  private bool isFirst;
  [System.NonSerialized]
  private static float V_length = 2.027227f;
  [System.NonSerialized]
  private static float H_length = 0.892574f;
  [System.NonSerialized]
  private static float page_length = 3.62f;
  [System.NonSerialized]
  private static int page_num = 2;
  [System.NonSerialized]
  private static int page_has_num = 12;

  public virtual void Awake()
  {
    // set_contents uses this reference on every Init, so a child named TattooShop_frame_cut_thing
    // must exist under the frame before Awake runs.
    this.TattooShopThingsJs = (TattooShop_cut_set) this.TattooShop_frame_cut_bg_T.Find("TattooShop_frame_cut_thing").GetComponent("TattooShop_cut_set");
    this.CommonJs = Common_Param_function.Instance();
    NotificationCenter.DefaultCenter().AddObserver((object) this, "on_HxTattooShop");
  }

  public virtual void Set_page_num(int pages)
  {
    ((Page_Drag_New) this.TattooShop_frame_cut_bg_T.GetComponent("Page_Drag_New")).init_page_info(pages, 1, 3.658492f);
  }

  public virtual void on_HxTattooShop(Notification e)
  {
    // The handler ignores any other EventThingsName value.
    if (object.Equals(Reflect.field(e.data, "EventThingsName"), (object) "Init"))
      this.set_contents(e);
  }

  public virtual void set_contents(Notification e)
  {
    object property = Reflect.field(e.data, "EventParam");
    this.IteamArr = Reflect.field(property, "List");
    // The label is the prefix from tagString followed by the Points value.
    this.set_gameobject_text_contents("TattooShop_own_gold_text", RuntimeServices.op_Addition(this.tagString((string) RuntimeServices.Coerce(Reflect.field(property, "CurTag"), typeof (string))), Reflect.field(property, "Points")));
    int i = RuntimeServices.UnboxInt32(Reflect.field(property, "Length"));
    // Slots are built only on the first Init, sized by that payload's Length. Later Inits reuse
    // them, so only the first Length decides how many slots exist.
    if (!this.isFirst)
    {
      this.TattooShopThingsJs.Create_all_Ietm(i);
      this.isFirst = true;
    }
    // Create_Ietm moves slots at or past the list length out of view. This step runs only when the
    // list fits within Length.
    if (HxArray.getLength((Array) RuntimeServices.Coerce(this.IteamArr, typeof (Array))) <= i)
      this.TattooShopThingsJs.Create_Ietm(HxArray.getLength((Array) RuntimeServices.Coerce(this.IteamArr, typeof (Array))));
    double length = HxArray.getLength((Array) RuntimeServices.Coerce(this.IteamArr, typeof (Array)));
    // Twelve items fit on a page, so 25 items give Ceiling(25 / 12.0) = 3 pages.
    this.Set_page_num((int) Math.Ceiling(length / 12.0));
    for (int j = 0; j < length; ++j)
      this.TattooShopThingsJs.Set_Item_Data(j, (DynamicObject) RuntimeServices.Coerce(HxArray.getChildByIndex((Array) RuntimeServices.Coerce(this.IteamArr, typeof (Array)), j), typeof (DynamicObject)));
  }

  public virtual string tagString(string tagStr)
  {
    string tag = null;
    // Any other tag returns null.
    if (tagStr == "GOLD_POINT")
      tag = "日耀积分:";
    else if (tagStr == "COPPER_POINT")
      tag = "月耀积分:";
    return tag;
  }

  public virtual void set_gameobject_text_contents(string name_s, string text_s)
  {
    TextMesh textMesh = (TextMesh) this.transform.Find(name_s).GetComponent(typeof (TextMesh));
    textMesh.text = text_s;
  }

  public virtual void Main()
  {
  }
}
