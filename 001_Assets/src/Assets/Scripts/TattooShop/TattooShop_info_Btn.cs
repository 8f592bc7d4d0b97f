/*
 * Forwards a button release to the linked TattooShop_info_accept by matching thingsname against
 * Hide, Look, Plus, Reduction or Sure; any other value does nothing. TattooShop_Item_Info_T must
 * carry that component before Awake.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class TattooShop_info_Btn : MonoBehaviour
{
  public string thingsname;
  public Transform TattooShop_Item_Info_T;
  private TattooShop_info_accept script;

  public virtual void Awake()
  {
    this.script = (TattooShop_info_accept) this.TattooShop_Item_Info_T.GetComponent("TattooShop_info_accept");
  }

  public virtual void on_release()
  {
    if (this.thingsname == "Hide")
      this.script.HxTatooShopInfo_Hide();
    else if (this.thingsname == "Look")
      this.script.HxTatooShopInfo_Look();
    else if (this.thingsname == "Plus")
      this.script.HxTatooShopInfo_Plus();
    else if (this.thingsname == "Reduction")
      this.script.HxTatooShopInfo_Reduction();
    else if (this.thingsname == "Sure")
      this.script.HxTatooShopInfo_Sure();
  }

  public virtual void Main()
  {
  }
}
