/*
 * Fills the main scene's top bar with the player's stats when a player info payload arrives. Awake
 * records each bar's original scale and sprite width and subscribes to
 * "top_info_main_role_info_come". The handler reads numeric and text fields from the payload,
 * writes the text meshes, resets and then sets the zero-value warning circles, and sizes the three
 * bars from current and maximum values. It then picks the head, camp and VIP sprite cells, using
 * the base class helpers for camp and VIP.
 */
using UnityEngine;

[System.Serializable]
public class Top_Info_Main_Role : Parent_Set_Player_Info
{
	public GameObject TypeBmp;
	public GameObject TypeText;
	public GameObject HeadBmp;
	public GameObject VIPBmp;
	public GameObject PowerText;
	public GameObject LevelText;
	public GameObject GoldText;
	public GameObject MoneyText;
	public GameObject ExploitText;
	[System.NonSerialized]
	public static Vector2[] HeroSexMvPos = new Vector2[] {new Vector2((float) (231), (float) (2)), new Vector2((float) (367), (float) (2))};
	public virtual void  Awake()
	{
		// Captured once, before any payload, and passed unchanged to every bar update, so each
		// refresh starts from the same values.
		HpBmpOrginScale = HpBmp.transform.localScale;
		HealthBmpOrginScale = HealthBmp.transform.localScale;
		StaminaBmpOrginScale = StaminaBmp.transform.localScale;
		HpBmpOrginSpriteX = ((The_2D_Tile_Sprite_MeshUV) (HpBmp.GetComponent("The_2D_Tile_Sprite_MeshUV"))).SpriteWidth;
		HealthBmpOrginSpriteX = ((The_2D_Tile_Sprite_MeshUV) (HealthBmp.GetComponent("The_2D_Tile_Sprite_MeshUV"))).SpriteWidth;
		StaminaBmpOrginSpriteX = ((The_2D_Tile_Sprite_MeshUV) (StaminaBmp.GetComponent("The_2D_Tile_Sprite_MeshUV"))).SpriteWidth;
		// The handler hides all circles again before red_circle_set_state on every payload. That
		// method only turns circles on, so a circle shown for an earlier zero would otherwise stay
		// visible.
		NotificationCenter.DefaultCenter().AddObserver((System.Object) (this), "top_info_main_role_info_come");
		((Parent_Set_Player_Info) (this)).red_circle_init();
	}
	public virtual void  top_info_main_role_info_come(Notification e)
	{
		System.Object data = e.data;
		haxe.lang.DynamicObject info = (haxe.lang.DynamicObject) (data);
		int hp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "Hp")));
		int maxHp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "MaxHp")));
		int health = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "Health")));
		int maxHealth = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "MaxHealth")));
		int stamina = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "Stamina")));
		int maxStamina = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "MaxStamina")));
		TextMesh textMesh = (TextMesh) (((Object) (HpText.GetComponent("TextMesh"))));
		TextEffect textEffect = (TextEffect) (((Object) (HpText.GetComponent("TextEffect"))));
		textMesh.text = hp.ToString();
		// rebuild_text follows each of the three stat texts. The power, level, gold, money and
		// exploit texts below are set without it.
		textEffect.rebuild_text();
		textMesh = (TextMesh) (((Object) (HealthText.GetComponent("TextMesh"))));
		textEffect = (TextEffect) (((Object) (HealthText.GetComponent("TextEffect"))));
		textMesh.text = health.ToString();
		textEffect.rebuild_text();
		textMesh = (TextMesh) (((Object) (StaminaText.GetComponent("TextMesh"))));
		textEffect = (TextEffect) (((Object) (StaminaText.GetComponent("TextEffect"))));
		// Only stamina shows its maximum: stamina 30 and maxStamina 100 give "30/100", while hp
		// and health show the current number alone.
		textMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition((stamina.ToString()), "/"), (maxStamina.ToString()));
		textEffect.rebuild_text();
		textMesh = (TextMesh) (((Object) (PowerText.GetComponent("TextMesh"))));
		textMesh.text = Reflect.field((System.Object) (info), "Power").ToString();
		textMesh = (TextMesh) (((Object) (LevelText.GetComponent("TextMesh"))));
		textMesh.text = Reflect.field((System.Object) (info), "Level").ToString();
		textMesh = (TextMesh) (((Object) (GoldText.GetComponent("TextMesh"))));
		textMesh.text = Reflect.field((System.Object) (info), "Gold").ToString();
		textMesh = (TextMesh) (((Object) (MoneyText.GetComponent("TextMesh"))));
		textMesh.text = Reflect.field((System.Object) (info), "Money").ToString();
		textMesh = (TextMesh) (((Object) (ExploitText.GetComponent("TextMesh"))));
		textMesh.text = Reflect.field((System.Object) (info), "Exploit").ToString();
		((Parent_Set_Player_Info) (this)).red_circle_init();
		((Parent_Set_Player_Info) (this)).red_circle_set_state(hp, health, stamina);
		// Each bar gets its current and maximum value plus the original x scale and sprite width
		// cached in Awake.
		Battle_Array_Set_Hero_Page.set_progress_bar(HpBmp, hp, maxHp, HpBmpOrginScale.x, HpBmpOrginSpriteX);
		Battle_Array_Set_Hero_Page.set_progress_bar(HealthBmp, health, maxHealth, HealthBmpOrginScale.x, HealthBmpOrginSpriteX);
		Battle_Array_Set_Hero_Page.set_progress_bar(StaminaBmp, stamina, maxStamina, StaminaBmpOrginScale.x, StaminaBmpOrginSpriteX);
		The_2D_Tile_Sprite_MeshUV sprite = (The_2D_Tile_Sprite_MeshUV) (((Object) (HeadBmp.GetComponent("The_2D_Tile_Sprite_MeshUV"))));
		// HeroSex is coerced to string and mapped to a sprite cell, which is written to the head
		// sprite before set_mesh_uv applies it.
		Vector2 headPos = (Vector2) (((Top_Info_Main_Role) (this)).set_hero_head_bmp_by_sex((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field((System.Object) (info), "HeroSex"), typeof(string)))));
		sprite.SpriteX = headPos.x;
		sprite.SpriteY = headPos.y;
		sprite.set_mesh_uv();
		sprite = (The_2D_Tile_Sprite_MeshUV) (((Object) (TypeBmp.GetComponent("The_2D_Tile_Sprite_MeshUV"))));
		// Type picks the camp sprite and label in get_hero_type_position: 1 and 2 select a cell,
		// and 0 hides both objects.
		int heroType = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "Type")));
		((Parent_Set_Player_Info) (this)).get_hero_type_position(heroType, TypeBmp, TypeText);
		// VIP_Level is used directly as an index into VipNumMvPos, so it must lie between 0 and
		// 10.
		Parent_Set_Player_Info.vip_set_value(VIPBmp, Boo.Lang.Runtime.RuntimeServices.UnboxInt32((Reflect.field((System.Object) (info), "VIP_Level"))));
	}
	private Vector2 set_hero_head_bmp_by_sex(string HeroSex)
	{
		// Unmatched values, including null, fall to the default branch and get the male cell.
		switch (HeroSex)
		{
			case "Male":
			{
				return Top_Info_Main_Role.HeroSexMvPos[0];
			}
			
			case "Female":
			{
				return Top_Info_Main_Role.HeroSexMvPos[1];
			}
			
			default:
			{
				return Top_Info_Main_Role.HeroSexMvPos[0];
			}
			
		}
	}
}
