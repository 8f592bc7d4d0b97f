/*
 * Fills the hero purchase dialog when an on_HeroItemInfo notification carries a hero record. It
 * sets the head sprite from the record's HeadPoint. It writes a colour-tagged message that
 * combines the GesteBuy price, the HeroName and the user's current gold from HxRoleUser. The
 * record is also kept so the dialog's confirm button can read it later.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuyHero : MonoBehaviour
{
public DynamicObject HeroItemInfo;

public virtual void  Awake (){
NotificationCenter.DefaultCenter().AddObserver(this, "on_HeroItemInfo");
}

public virtual void  on_HeroItemInfo (Notification e){
// The record is stored on the component because GroupBuyHero_Button finds this component two
// parents up and reads SampleId from it.
this.HeroItemInfo = (DynamicObject)RuntimeServices.Coerce(e.data, typeof(DynamicObject));
string nowGold = HxRoleUser.instance().getgold().ToString();
The_2D_Tile_Sprite_MeshUV temp_heroHead = (The_2D_Tile_Sprite_MeshUV)this.transform.Find("GroupBuyHero_HeroHead").GetComponent("The_2D_Tile_Sprite_MeshUV");
// The sprite cell comes from the nested HeadPoint X and Y fields, and set_mesh_uv applies it.
// Changing SpriteX or SpriteY alone does not update the mesh.
temp_heroHead.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(this.HeroItemInfo, "HeadPoint"), "X"));
temp_heroHead.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(this.HeroItemInfo, "HeadPoint"), "Y"));
temp_heroHead.set_mesh_uv();
string tempgold = Reflect.field(this.HeroItemInfo, "GesteBuy").ToString();
string tempName = Reflect.field(this.HeroItemInfo, "HeroName").ToString();
ColorTextMain tempText_Content = (ColorTextMain)this.transform.Find("GroupBuyHero_Content").GetComponent("ColorTextMain");
// The message is built from the price, the name and the current gold, each wrapped in the text
// markup that ColorTextMain reads.
tempText_Content.Text = RuntimeServices.op_Addition("<s:0.042><c:ffffff>您需要<c:ffff00>" + tempgold + "钻石<c:ffffff>才能将[<c:00ff00>", RuntimeServices.op_Addition(tempName, "<c:ffffff>]纳入麾下<n>你当前拥有钻石：<c:ffff00>" + nowGold + "钻石"));
tempText_Content.change_text(RuntimeServices.op_Addition("<s:0.042><c:ffffff>您需要<c:ffff00>" + tempgold + "钻石<c:ffffff>才能将[<c:00ff00>", RuntimeServices.op_Addition(tempName, "<c:ffffff>]纳入麾下<n>你当前拥有钻石：<c:ffff00>" + nowGold + "钻石")));
}

public virtual void  Main (){
}
}
