/*
 * Fills the player detail page from one dynamic message. Numeric stats become "value/max" labels
 * and progress bars, text fields are copied into labels, and the name and quality labels get a
 * colour material. The head and VIP sprites are then pointed at new atlas coordinates. Awake must
 * capture each bar's starting scale and sprite width before any update, because set_progress_bar
 * is passed those originals on every message rather than the bars' current size. VIP art comes
 * from a fixed level-to-coordinates table in set_vip_value.
 */
using UnityEngine;
  using Boo.Lang.Runtime;
  using haxe.lang;

public class Player_Detail_Info_Page : Parent_Set_Player_Info
{
	Common_Param_function Common_param_function;
	
	public GameObject ExpBmp=null;
	/// <summary>
	/// Experience bar scale and SpriteWidth as they are in Awake; the HP, health and stamina
	/// equivalents are inherited fields.
	/// </summary>
	Vector3 ExpBmpOrginScale;
	float ExpBmpOrginSpriteX;
	public GameObject HeadBmp=null;
	public GameObject VIPBmp=null;
	public GameObject VIPTipText=null;
	
	public GameObject ExpText=null;
	public GameObject LevelText=null;
	public GameObject NameText=null;
	public GameObject ProfessionText=null;
	public GameObject QualityText=null;
	
	public override void Awake(){
		
		// Captured once here, before any message has changed the bars; reading them later would
		// give altered values instead of the originals.
		HpBmpOrginScale = HpBmp.transform.localScale;
		HealthBmpOrginScale = HealthBmp.transform.localScale;
		StaminaBmpOrginScale = StaminaBmp.transform.localScale;
		ExpBmpOrginScale = ExpBmp.transform.localScale;
		HpBmpOrginSpriteX=((The_2D_Tile_Sprite_MeshUV)HpBmp.GetComponent("The_2D_Tile_Sprite_MeshUV")).SpriteWidth;
		HealthBmpOrginSpriteX=((The_2D_Tile_Sprite_MeshUV)HealthBmp.GetComponent("The_2D_Tile_Sprite_MeshUV")).SpriteWidth;
		StaminaBmpOrginSpriteX=((The_2D_Tile_Sprite_MeshUV)StaminaBmp.GetComponent("The_2D_Tile_Sprite_MeshUV")).SpriteWidth;
		ExpBmpOrginSpriteX=((The_2D_Tile_Sprite_MeshUV)ExpBmp.GetComponent("The_2D_Tile_Sprite_MeshUV")).SpriteWidth;
		Common_param_function = Common_Param_function.Instance();
		NotificationCenter.DefaultCenter().AddObserver(this, "player_detail_info_page_init_msg_come");
		red_circle_init();
	}
	
	/// <summary>
	/// Reads Hp, MaxHp, Health, MaxHealth, Stamina, MaxStamina, Exp, MaxExp and VIP_Level as
	/// unboxed ints. Level, Name, Profession, Qualification and VipTip are copied into labels with
	/// ToString. Color and the nested HeadBmp are used further down.
	/// </summary>
	public void player_detail_info_page_init_msg_come(Notification e){
		
		DynamicObject _tempObject = (DynamicObject)e.data;

		
		int Hp=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "Hp"));
		int MaxHp=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "MaxHp"));
		int Health=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "Health"));
		int MaxHealth=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "MaxHealth"));
		int Stamina=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "Stamina"));
		int MaxStamina=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "MaxStamina"));
		int Exp=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "Exp"));
		int MaxExp=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "MaxExp"));
		int VIP_Level=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "VIP_Level"));
		
		set_vip_value(VIP_Level);
		

		TextMesh temp1 = (TextMesh)HpText.GetComponent("TextMesh");
		TextEffect temp = (TextEffect)HpText.GetComponent("TextEffect");			
		// Formatted as value/max, so Hp 35 with MaxHp 100 shows "35/100"; rebuild_text is called
		// after each text change.
		temp1.text=Hp.ToString()+"/"+	MaxHp.ToString();
		temp.rebuild_text();
		
		temp1 = (TextMesh)HealthText.GetComponent("TextMesh");
		temp = (TextEffect)HealthText.GetComponent("TextEffect");				
		temp1.text=Health.ToString()+"/"+	MaxHealth.ToString();
		temp.rebuild_text();
		
		temp1 = (TextMesh)StaminaText.GetComponent("TextMesh");
		temp = (TextEffect)StaminaText.GetComponent("TextEffect");			
		temp1.text=Stamina.ToString()+"/"+	MaxStamina.ToString();
		temp.rebuild_text();
		
		temp1 = (TextMesh)ExpText.GetComponent("TextMesh");
		temp = (TextEffect)ExpText.GetComponent("TextEffect");			
		temp1.text=Exp.ToString()+"/"+	MaxExp.ToString();
		temp.rebuild_text();
		
		temp1 = (TextMesh)LevelText.GetComponent("TextMesh");
		temp1.text=Reflect.field(_tempObject, "Level").ToString();
		
		temp1 = (TextMesh)NameText.GetComponent("TextMesh");
		temp1.text=Reflect.field(_tempObject, "Name").ToString();
		
		temp1 = (TextMesh)ProfessionText.GetComponent("TextMesh");
		temp1.text=Reflect.field(_tempObject, "Profession").ToString();
		
		temp1 = (TextMesh)QualityText.GetComponent("TextMesh");
		temp1.text=Reflect.field(_tempObject, "Qualification").ToString();
		
		temp1 = (TextMesh)VIPTipText.GetComponent("TextMesh");
		temp1.text=Reflect.field(_tempObject, "VipTip").ToString();
		
		// A single colour string sets the material of both the name and quality labels.
		string _tempTextCol = (string)RuntimeServices.Coerce(Reflect.field(_tempObject, "Color"), typeof(string));
		NameText.renderer.material=Common_param_function.get_text_color(_tempTextCol);
		QualityText.renderer.material=Common_param_function.get_text_color(_tempTextCol);
		
		// red_circle_init runs again before red_circle_set_state is given the current Hp, Health
		// and Stamina.
		red_circle_init();
		red_circle_set_state(Hp, Health, Stamina);
		// Each bar gets its value, its maximum, and the scale and width captured in Awake.
		Battle_Array_Set_Hero_Page.set_progress_bar(ExpBmp, Exp, MaxExp, ExpBmpOrginScale.x, ExpBmpOrginSpriteX);
		Battle_Array_Set_Hero_Page.set_progress_bar(HpBmp, Hp, MaxHp, HpBmpOrginScale.x, HpBmpOrginSpriteX);
		Battle_Array_Set_Hero_Page.set_progress_bar(HealthBmp, Health, MaxHealth, HealthBmpOrginScale.x, HealthBmpOrginSpriteX);
		Battle_Array_Set_Hero_Page.set_progress_bar(StaminaBmp, Stamina, MaxStamina, StaminaBmpOrginScale.x, StaminaBmpOrginSpriteX);	
		The_2D_Tile_Sprite_MeshUV _tempMeshUV = (The_2D_Tile_Sprite_MeshUV)HeadBmp.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// HeadBmp is a nested object whose X and Y are unboxed as floats into the head sprite's
		// atlas coordinates; set_mesh_uv applies them.
		_tempMeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_tempObject, "HeadBmp"), "X"));
		_tempMeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_tempObject, "HeadBmp"), "Y"));
		_tempMeshUV.set_mesh_uv();
		// VIP_Level is read again here for vip_set_value on VIPBmp, separately from the
		// set_vip_value call at the top.
		vip_set_value(VIPBmp, RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "VIP_Level")));
	}
	
	/// <summary>
	/// Maps a VIP level to atlas coordinates for the level sprite under the VIP child. Levels 1 to
	/// 10 move only that sprite, while 0 also moves the title sprite. Any other value leaves both
	/// coordinates unchanged but still reapplies their UVs.
	/// </summary>
	public override void set_vip_value(int _v){
		
		The_2D_Tile_Sprite_MeshUV _tempObj1=null;
		The_2D_Tile_Sprite_MeshUV _tempObj2=null;
		// Looked up by child path on every call; if the child is renamed, Find returns null and
		// the GetComponent call fails.
		_tempObj1 = (The_2D_Tile_Sprite_MeshUV)transform.Find("VIP/Player_Info_Page_VIP_Value_level").GetComponent("The_2D_Tile_Sprite_MeshUV");
		_tempObj2 = (The_2D_Tile_Sprite_MeshUV)transform.Find("VIP/Player_Info_Page_VIP_Title").GetComponent("The_2D_Tile_Sprite_MeshUV");
		int temp = _v;
		if(temp==1){
			_tempObj1.SpriteX=164;
			_tempObj1.SpriteY=606;
		}else if(temp==2){
			_tempObj1.SpriteX=218;
			_tempObj1.SpriteY=605;
		}else if(temp==3){
			_tempObj1.SpriteX=271;
			_tempObj1.SpriteY=605;
		}else if(temp==4){
			_tempObj1.SpriteX=324;
			_tempObj1.SpriteY=605;
		}else if(temp==5){
			_tempObj1.SpriteX=112;
			_tempObj1.SpriteY=629;
		}else if(temp==6){
			_tempObj1.SpriteX=165;
			_tempObj1.SpriteY=629;
		}else if(temp==7){
			_tempObj1.SpriteX=217;
			_tempObj1.SpriteY=629;
		}else if(temp==8){
			_tempObj1.SpriteX=271;
			_tempObj1.SpriteY=630;
		}else if(temp==9){
			_tempObj1.SpriteX=324;
			_tempObj1.SpriteY=629;
		}else if(temp==10){
			_tempObj1.SpriteX=111;
			_tempObj1.SpriteY=653;
		}else if(temp==0){
			// Level 0 is the only case that touches the title sprite, so moving from 0 to a higher
			// level keeps the title coordinates set here.
			_tempObj2.SpriteX=0;
			_tempObj2.SpriteY=601;
			_tempObj1.SpriteX=112;
			_tempObj1.SpriteY=605;
		}
		// Both sprites are refreshed whichever branch ran.
		_tempObj1.set_mesh_uv();
		_tempObj2.set_mesh_uv();
	}
}
