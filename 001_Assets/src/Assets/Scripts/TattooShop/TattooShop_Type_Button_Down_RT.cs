/*
 * Posts a click event carrying ThingsName and TypeString to main_on_event. It then highlights this
 * tab among the type buttons by switching their sprite cells.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class TattooShop_Type_Button_Down_RT : MonoBehaviour
{
  public string ThingsName;
  public Transform[] Type_button_trans;
  public string TypeString;
  public int index;

  public virtual void on_release()
  {
    DynamicObject @object = new DynamicObject();
    Reflect.setField((object) @object, "EventType", (object) "click");
    Reflect.setField((object) @object, "EventNode", (object) "TattooShop");
    Reflect.setField((object) @object, "EventFrom", (object) "UITattooShop");
    Reflect.setField((object) @object, "EventThingsName", (object) this.ThingsName);
    Reflect.setField((object) @object, "EventParam", (object) this.TypeString);
    NotificationCenter.DefaultCenter().PostNotification((object) this, "main_on_event", (object) @object);
    this.HxTattooShop_Type_Button(this.index);
  }

  public virtual void HxTattooShop_Type_Button(int num)
  {
    // Only the first two entries of Type_button_trans are updated, so index must be 0 or 1 for a
    // highlight to show.
    for (int index = 0; index < 2; ++index)
    {
      The_2D_Tile_Sprite_MeshUV spriteMeshUv = (The_2D_Tile_Sprite_MeshUV) this.Type_button_trans[index].GetComponent("The_2D_Tile_Sprite_MeshUV");
      if (index == num)
      {
        // The selected button uses sprite row 64 and the others use row 115, all at column 417.
        // set_mesh_uv then applies the change.
        spriteMeshUv.SpriteX = 417;
        spriteMeshUv.SpriteY = 64;
      }
      else
      {
        spriteMeshUv.SpriteX = 417;
        spriteMeshUv.SpriteY = 115;
      }
      spriteMeshUv.set_mesh_uv();
    }
  }

  public virtual void Main()
  {
  }
}
