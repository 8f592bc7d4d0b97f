/*
 * Fills a hero detail panel from a Haxe dynamic data object, whose fields are read by name. Awake
 * caches the panel's child Transforms by fixed hierarchy names. gather_hero_on_detail_info_come
 * then writes the data into sprite atlas coordinates, TextMesh texts, materials and renderer
 * visibility, so Awake must run first. The handler broadcasts the clicked hero's index, then draws
 * the portrait, quality, stars, skill icon and stats. After that it hides all buttons and status
 * markers and grays the bonus texts, then turns on only what HeroStatus, IsGather and the
 * strengthen levels call for.
 */
using System;using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;

[Serializable]
public class GatherHero_HeadMap_Info_Come : GatherHero_Hero_Info_Base{
	/// <summary>
	/// Every Transform below is set once in Awake, and the handler uses them without null checks.
	/// </summary>
	private Transform HeadMap;
	private Transform HeroGrade;
	private Transform HeroStar1;
	private Transform HeroStar2;
	private Transform HeroStar3;
	private Transform HeroSkillBmp;
	private Transform HeroProfessionText;
	private Transform HeroQualityText;
	private Transform HeroLifeText;
	private Transform HeroAttackText;
	private Transform HeroDefenseText;
	private Transform HeroSpeedText;
	private Transform HeroSkillText;
	private Transform HeroGatherAddtionText;
	private Transform HeroGatherAddtionBmp;
	private Transform HeroStrengthenText;
	private Transform HeroStrengthenAddtionText;
	private Transform HeroDescriptionText;
	private Transform HeroStrengthenLvText;
	private Transform HeroBuyBtn;
	private Transform HeroGatherBtn;
	private Transform HeroStrengthenBtn;
	private Transform HeroBuyBtnText;
	private Transform HeroStrengthenBtnText;
	private Transform HeroGatherBtnText;
	private Transform HeroStatusText;
	private Transform HeroStatusBmp;
	private Transform HeroStatusTextBuy;
	private Transform HeroStatusBmpBuy;
	public GatherHero_HeadMap_Info_Come() {}
	/// <summary>
	/// base.Awake runs first so the base class's CommonJs is ready before get_Materials_Grade is
	/// called. Each lookup chains FindChild through a fixed path, so a renamed or missing child
	/// makes the next FindChild in the chain throw. Each of the three GatherHero_HeroInfo_Btn_N
	/// children holds a GatherHero_Button_Title1 sprite and a GatherHero_Pages_1_text label.
	/// </summary>
	public override void Awake(){
		base.Awake();
		HeadMap = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_HeroHead"));
		HeroGrade = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_Hero_Score"));
		HeroStar1 = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_Star")).FindChild(("GatherHero_Star1"));
		HeroStar2 = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_Star")).FindChild(("GatherHero_Star2"));
		HeroStar3 = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_Star")).FindChild(("GatherHero_Star3"));
		HeroSkillBmp = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Skill_Bmp"));
		HeroGatherAddtionBmp = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Addtion_icon"));
		HeroProfessionText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Profession_Value"));
		HeroQualityText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Quality_Value"));
		HeroLifeText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Hp_Value"));
		HeroAttackText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Attack_Value"));
		HeroDefenseText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Defence_Value"));
		HeroSpeedText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Speed_Value"));
		HeroSkillText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Skill"));
		HeroGatherAddtionText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Addtion_Value"));
		HeroStrengthenText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Strengthen_Level_Value"));
		HeroStrengthenAddtionText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Strengthen_Add_Value"));
		HeroDescriptionText = transform.FindChild(("GatherHero_HeroInfo_Text")).FindChild(("GatherHero_HeroInfo_Description"));
		HeroStrengthenBtnText = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_Strengthen_Text"));
		HeroBuyBtn = transform.FindChild(("GatherHero_HeroInfo_Btn_3")).FindChild(("GatherHero_Button_Title1"));
		HeroBuyBtnText = transform.FindChild(("GatherHero_HeroInfo_Btn_3")).FindChild(("GatherHero_Pages_1_text"));
		HeroStrengthenBtn = transform.FindChild(("GatherHero_HeroInfo_Btn_2")).FindChild(("GatherHero_Button_Title1"));
		HeroStrengthenBtnText = transform.FindChild(("GatherHero_HeroInfo_Btn_2")).FindChild(("GatherHero_Pages_1_text"));
		HeroGatherBtn = transform.FindChild(("GatherHero_HeroInfo_Btn_1")).FindChild(("GatherHero_Button_Title1"));
		HeroGatherBtnText = transform.FindChild(("GatherHero_HeroInfo_Btn_1")).FindChild(("GatherHero_Pages_1_text"));
		HeroStatusText = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_status"));
		HeroStatusBmp = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_status_Text"));
		HeroStatusTextBuy = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_status_Buy"));
		HeroStatusBmpBuy = transform.FindChild(("GatherHero_Container")).FindChild(("GatherHero_status_Text_Buy"));
	}
	
	/// <summary>
	/// Strings are cast directly and any other value is coerced to string through the Boo runtime
	/// before it reaches a TextMesh.
	/// </summary>
	private static string AsText(object value){
		if(!(value is string))
			value = RuntimeServices.Coerce(value, typeof(string));
		return (string)value;
	}
	
	/// <summary>
	/// Expects _data to carry HeroIndex, Coordinate, Quality, HeroStatus, SkillCoordinate, the stat
	/// and text fields, StrengthenLv, MaxStrengthLev and IsGather.
	/// </summary>
	public virtual void gather_hero_on_detail_info_come(haxe.lang.DynamicObject _data){
		// The index is posted before any drawing, so observers of gather_hero_head_map_clicked are
		// told even if a later step fails.
		NotificationCenter.DefaultCenter().PostNotification(this,"gather_hero_head_map_clicked",Reflect.field(_data,"HeroIndex"));
		The_2D_Tile_Sprite_MeshUV sprite = null;
		sprite = (The_2D_Tile_Sprite_MeshUV)HeadMap.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// Coordinate is a nested object whose X and Y are unboxed to float atlas offsets for the
		// portrait sprite.
		sprite.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_data,"Coordinate"),"X"));
		sprite.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_data,"Coordinate"),"Y"));
		sprite.set_mesh_uv();
		
		(HeroQualityText.GetComponent(typeof(TextMesh)) as TextMesh).text=getQualityValue(AsText(Reflect.field(_data,"Quality")));
		// get_Materials_Grade returns the colored text material and, as a side effect, moves the
		// HeroGrade badge sprite to that color's cell.
		HeroQualityText.renderer.material = get_Materials_Grade(HeroGrade.transform,AsText(Reflect.field(_data,"Quality")));
		
		The_2D_Tile_Sprite_MeshUV HeroStarSprite1 = (The_2D_Tile_Sprite_MeshUV)HeroStar1.GetComponent("The_2D_Tile_Sprite_MeshUV");
		The_2D_Tile_Sprite_MeshUV HeroStarSprite2 = (The_2D_Tile_Sprite_MeshUV)HeroStar2.GetComponent("The_2D_Tile_Sprite_MeshUV");
		The_2D_Tile_Sprite_MeshUV HeroStarSprite3 = (The_2D_Tile_Sprite_MeshUV)HeroStar3.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// All three stars start at cell (297,0). HeroStatus 1, 2 or 3 then moves the first one,
		// two or three stars to X 235. Any other status, such as 0, negatives or 4, leaves all
		// three at 297.
		HeroStarSprite1.SpriteX = 297;
		HeroStarSprite1.SpriteY = 0;
		HeroStarSprite2.SpriteX = 297;
		HeroStarSprite2.SpriteY = 0;
		HeroStarSprite3.SpriteX = 297;
		HeroStarSprite3.SpriteY = 0;
		
		if(RuntimeServices.EqualityOperator(Reflect.field(_data,"HeroStatus"),1)){			
			HeroStarSprite1.SpriteX = 235;
		}else if(RuntimeServices.EqualityOperator(Reflect.field(_data,"HeroStatus"),2)){
			HeroStarSprite1.SpriteX = 235;
			HeroStarSprite2.SpriteX = 235;
		}else if(RuntimeServices.EqualityOperator(Reflect.field(_data,"HeroStatus"),3)){
			HeroStarSprite1.SpriteX = 235;
			HeroStarSprite2.SpriteX = 235;
			HeroStarSprite3.SpriteX = 235;
		}
		
		// The new coordinates show only after set_mesh_uv rebuilds each star's UVs.
		HeroStarSprite1.set_mesh_uv();
		HeroStarSprite2.set_mesh_uv();
		HeroStarSprite3.set_mesh_uv();
		
		sprite = (The_2D_Tile_Sprite_MeshUV)HeroSkillBmp.GetComponent("The_2D_Tile_Sprite_MeshUV");
		sprite.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_data,"SkillCoordinate"),"X"));
		sprite.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_data,"SkillCoordinate"),"Y"));
		sprite.set_mesh_uv();
		
		(HeroProfessionText.GetComponent(typeof(TextMesh)) as TextMesh).text=(Reflect.field(_data,"Occupation")).ToString();
		(HeroLifeText.GetComponent(typeof(TextMesh)) as TextMesh).text=(Reflect.field(_data,"LifeQuality")).ToString();
		(HeroAttackText.GetComponent(typeof(TextMesh)) as TextMesh).text=(Reflect.field(_data,"AttackQuality")).ToString();
		(HeroDefenseText.GetComponent(typeof(TextMesh)) as TextMesh).text=(Reflect.field(_data,"DefenseQuality")).ToString();
		(HeroSpeedText.GetComponent(typeof(TextMesh)) as TextMesh).text=(Reflect.field(_data,"SpeedQuality")).ToString();	
		
		(HeroSkillText.GetComponent(typeof(TextMesh)) as TextMesh).text = AsText(Reflect.field(_data,"SkillName"));
		(HeroStrengthenAddtionText.GetComponent(typeof(TextMesh)) as TextMesh).text = AsText(Reflect.field(_data,"Addtion"));
		(HeroStrengthenText.GetComponent(typeof(TextMesh)) as TextMesh).text = AsText(Reflect.field(_data,"StrengthenShowText"));
		(HeroGatherAddtionText.GetComponent(typeof(TextMesh)) as TextMesh).text = AsText(Reflect.field(_data,"Addtion"));
		(HeroStrengthenAddtionText.GetComponent(typeof(TextMesh)) as TextMesh).text = AsText(Reflect.field(_data,"StrengthenEffect"));
		
		TextWarp textWarp = (TextWarp)HeroDescriptionText.GetComponent(typeof(TextWarp));
		textWarp.or_text = AsText(Reflect.field(_data,"Description"));
		textWarp.fomat_text();
		
		// A positive StrengthenLv shows as "+N" on the strengthen label, so 4 gives "+4". Zero or
		// a negative value clears the label.
		int strenghten = RuntimeServices.UnboxInt32(Reflect.field(_data,"StrengthenLv"));
		if(strenghten>0)
			(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text=("+" + strenghten.ToString());
		else
			(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text=(string.Empty);
		
		// status picks the layout. -2 and -1 show only the buy button, while 0 to 2 and 3 or more
		// show the gather and strengthen buttons. A status below -2 matches no branch and leaves
		// every button hidden.
		int status = RuntimeServices.UnboxInt32(Reflect.field(_data,"HeroStatus"));
		int myStrengthenLv = RuntimeServices.UnboxInt32(Reflect.field(_data,"StrengthenLv"));
		int maxStrengthlevel = RuntimeServices.UnboxInt32(Reflect.field(_data,"MaxStrengthLev"));
		The_2D_Tile_Sprite_MeshUV sprite1=(The_2D_Tile_Sprite_MeshUV)HeroBuyBtn.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		The_2D_Tile_Sprite_MeshUV sprite2=(The_2D_Tile_Sprite_MeshUV)HeroGatherBtn.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		The_2D_Tile_Sprite_MeshUV sprite3=(The_2D_Tile_Sprite_MeshUV)HeroStrengthenBtn.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		
		// Everything is hidden first so each branch only enables what it shows, and nothing from
		// the previously shown hero stays on screen.
		HeroBuyBtn.renderer.enabled = false;
		HeroBuyBtnText.renderer.enabled = false;
		HeroStrengthenBtn.renderer.enabled = false;
		HeroStrengthenBtnText.renderer.enabled = false;
		HeroGatherBtn.renderer.enabled = false;
		HeroGatherBtnText.renderer.enabled = false;
		HeroGatherAddtionBmp.renderer.enabled=false;
		
		
		// Passing null as the grade object makes get_Materials_Grade return only the material,
		// without touching any sprite.
		HeroGatherAddtionText.renderer.material = get_Materials_Grade(null,"Gray");
		HeroStrengthenText.renderer.material = get_Materials_Grade(null,"Gray");
		HeroStrengthenAddtionText.renderer.material = get_Materials_Grade(null,"Gray");
		
		// The normal and buy status markers are also hidden, and only the -1 and gathered branches
		// turn some of them back on.
		HeroStatusText.renderer.enabled=false;
		HeroStatusBmp.renderer.enabled=false;
		HeroStatusTextBuy.renderer.enabled=false;
		HeroStatusBmpBuy.renderer.enabled=false;
		
		// Status -2 shows the buy button at cell (88,0) with gray text and no status marker.
		if(status==-2){
			HeroBuyBtn.renderer.enabled = true;
			sprite1.SpriteX = 88;
			sprite1.SpriteY = 0;
			HeroBuyBtnText.renderer.enabled = true;
			HeroBuyBtnText.renderer.material = get_Materials_Grade(null,"Gray");
		}else if(status==-1){											
			HeroBuyBtn.renderer.enabled = true;
			sprite1.SpriteX = 0;
			sprite1.SpriteY = 455;
			HeroBuyBtnText.renderer.enabled = true;
			HeroStatusTextBuy.renderer.enabled=true;
			HeroBuyBtnText.renderer.material = get_Materials_Grade(null,"Yellow");
		}else if(status>=0 && status<3){			
			HeroGatherAddtionText.renderer.material = get_Materials_Grade(null,"Yellow");
			HeroGatherAddtionBmp.renderer.enabled=true;
			// When already gathered, the gather button uses the gray (88,0) cell, the strengthen
			// button stays at (0,455) in yellow, and both status markers appear.
			if(RuntimeServices.ToBool(Reflect.field(_data,"IsGather"))){						
				HeroGatherBtn.renderer.enabled = true;
				HeroGatherBtnText.renderer.enabled = true;
				sprite2.SpriteX = 88;
				sprite2.SpriteY = 0;
				HeroGatherBtnText.renderer.material = get_Materials_Grade(null,"Gray");	
				(HeroGatherBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="已参悟";
				
				HeroStrengthenBtn.renderer.enabled = true;
				sprite3.SpriteX = 0;
				sprite3.SpriteY = 455;
				HeroStrengthenBtnText.renderer.enabled = true;
				(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="提升霸气";
				HeroStrengthenBtnText.renderer.material = get_Materials_Grade(null,"Yellow");
				HeroStatusText.renderer.enabled = true;
				HeroStatusBmp.renderer.enabled=true;
			}else{
				HeroGatherBtn.renderer.enabled = true;
				HeroGatherBtnText.renderer.enabled = true;
				sprite2.SpriteX = 0;
				sprite2.SpriteY = 455;
				HeroGatherBtnText.renderer.material = get_Materials_Grade(null,"Yellow");	
				(HeroGatherBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="参悟";
				HeroStrengthenBtn.renderer.enabled = true;
				sprite3.SpriteX = 0;
				sprite3.SpriteY = 455;
				HeroStrengthenBtnText.renderer.enabled = true;
				(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="提升霸气";
				HeroStrengthenBtnText.renderer.material = get_Materials_Grade(null,"Yellow");
			}
		}else if(status>=3){
			HeroGatherAddtionText.renderer.material = get_Materials_Grade(null,"Yellow");
			HeroGatherAddtionBmp.renderer.enabled=true;
			HeroStrengthenText.renderer.material = get_Materials_Grade(null,"Yellow");
			HeroStrengthenAddtionText.renderer.material = get_Materials_Grade(null,"Yellow");
			// The strengthen button stays yellow at (0,455) while StrengthenLv is below
			// MaxStrengthLev, for example 5 of 10. At 10 of 10 it turns gray.
			if(RuntimeServices.ToBool(Reflect.field(_data,"IsGather"))==false){
				HeroGatherBtn.renderer.enabled = true;
				HeroGatherBtnText.renderer.enabled = true;
				sprite2.SpriteX = 0;
				sprite2.SpriteY = 455;
				HeroGatherBtnText.renderer.material = get_Materials_Grade(null,"Yellow");	
				(HeroGatherBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="参悟";
				if(myStrengthenLv<maxStrengthlevel){
					HeroStrengthenBtn.renderer.enabled = true;
					sprite3.SpriteX = 0;
					sprite3.SpriteY = 455;
					HeroStrengthenBtnText.renderer.enabled = true;
					(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="强化训练";
					HeroStrengthenBtnText.renderer.material = get_Materials_Grade(null,"Yellow");
				}else{
					HeroStrengthenBtn.renderer.enabled = true;
					sprite3.SpriteX = 396;
					sprite3.SpriteY = 0;
					HeroStrengthenBtnText.renderer.enabled = true;
					(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="强化训练";
					HeroStrengthenBtnText.renderer.material = get_Materials_Grade(null,"Gray");
				}
			}else{
				HeroGatherBtn.renderer.enabled = true;
				HeroGatherBtnText.renderer.enabled = true;
				sprite2.SpriteX = 88;
				sprite2.SpriteY = 0;
				HeroGatherBtnText.renderer.material = get_Materials_Grade(null,"Gray");	
				(HeroGatherBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="已参悟";
				if(myStrengthenLv<maxStrengthlevel){
					HeroStrengthenBtn.renderer.enabled = true;
					sprite3.SpriteX = 0;
					sprite3.SpriteY = 455;
					HeroStrengthenBtnText.renderer.enabled = true;
					(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="强化训练";
					HeroStrengthenBtnText.renderer.material = get_Materials_Grade(null,"Yellow");
				}else{
					HeroStrengthenBtn.renderer.enabled = true;
					sprite3.SpriteX = 88;
					sprite3.SpriteY = 0;
					HeroStrengthenBtnText.renderer.enabled = true;
					(HeroStrengthenBtnText.GetComponent(typeof(TextMesh)) as TextMesh).text="强化训练";
					HeroStrengthenBtnText.renderer.material = get_Materials_Grade(null,"Gray");
				}
				HeroStatusText.renderer.enabled = true;
				HeroStatusBmp.renderer.enabled=true;
			}
		}
		// UVs for the three buttons are refreshed once, after whichever branch set their
		// coordinates, including buttons that stayed hidden.
		sprite1.set_mesh_uv();
		sprite2.set_mesh_uv();
		sprite3.set_mesh_uv();
		
	}
}
