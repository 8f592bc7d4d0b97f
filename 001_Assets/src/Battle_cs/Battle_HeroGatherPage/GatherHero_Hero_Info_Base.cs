/*
 * Base for hero info panels. Awake caches the shared Common_Param_function instance. Two helpers
 * map a quality color name to a text material, also moving an optional grade badge sprite, and to
 * a display character. The remaining virtual members have empty bodies for subclasses to override.
 */
using System;using System.Collections;using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;

[Serializable]
public class GatherHero_Hero_Info_Base : MonoBehaviour{
	private Common_Param_function CommonJs = null;
	public GatherHero_Hero_Info_Base() {}
	public virtual void Awake(){
		CommonJs = Common_Param_function.Instance();
	}

	public virtual void getEachPageHeroInfo(Notification e){}

	public virtual void destoryHeroList(){}

	public virtual GameObject create_hero_info(Vector3 _pos){ return null; }
	
	
	/// <summary>
	/// The material always comes from CommonJs, so Awake must have run first. With a grade object
	/// that has the sprite, the six quality colors set X to 4, 66, 126, 187, 249 or 310 on row 307.
	/// Any other name, such as "Gray", keeps the old cell but still refreshes the UVs.
	/// </summary>
	public virtual Material get_Materials_Grade(Transform grade_obj,string _param){
		The_2D_Tile_Sprite_MeshUV sprite = null;
		Material return_value = CommonJs.get_text_color(_param);
		if(grade_obj){
			 sprite = (The_2D_Tile_Sprite_MeshUV)grade_obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
			 if(sprite){
				switch(_param){
					case "Green":
						sprite.SpriteX = 4;
						sprite.SpriteY = 307;
						break;
					case "Blue":
						sprite.SpriteX = 66;
						sprite.SpriteY = 307;
						break;
					case "Purple":
						sprite.SpriteX = 126;
						sprite.SpriteY = 307;
						break;
					case "Orange":
						sprite.SpriteX = 187;
						sprite.SpriteY = 307;
						break;
					case "Red":
						sprite.SpriteX = 249;
						sprite.SpriteY = 307;
						break;
					case "Gold":
						sprite.SpriteX = 310;
						sprite.SpriteY = 307;
						break;
				}
				sprite.set_mesh_uv();
			}
		}
		return return_value;
	}
	
	
	/// <summary>
	/// Returns null for any name other than the six quality colors, for example "Gray".
	/// </summary>
	public virtual String getQualityValue(String _param){
		String my_values = null;
	switch(_param){
				    case "Green":
						my_values = "绿";
						break;
					case "Blue":
						my_values = "蓝";
						break;
					case "Purple":
						my_values = "紫";
						break;
					case "Orange":
						my_values = "橙";
						break;
					case "Red":
						my_values = "红";
						break;
					case "Gold":
						my_values = "金";
						break;
			}
		return my_values;
	}
	
	
	public virtual void Main(){}

}
