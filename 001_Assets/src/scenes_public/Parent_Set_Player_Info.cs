/*
 * Base behaviour that holds the stat text, bar and warning circle objects shared by player info
 * panels. It also provides helpers that set the camp, VIP and warning circle display. The sprite
 * helpers move a tile sprite to a cell position from a fixed table and then call set_mesh_uv to
 * apply it.
 */
using UnityEngine;

[System.Serializable]
public class Parent_Set_Player_Info : MonoBehaviour
{
	public GameObject HpText;
	public GameObject HealthText;
	public GameObject StaminaText;
	public GameObject HpBmp;
	public GameObject HealthBmp;
	public GameObject StaminaBmp;
	public Vector3 HpBmpOrginScale;
	public Vector3 HealthBmpOrginScale;
	public Vector3 StaminaBmpOrginScale;
	public float HpBmpOrginSpriteX;
	public float HealthBmpOrginSpriteX;
	public float StaminaBmpOrginSpriteX;
	public GameObject HpRedCircleBmp;
	public GameObject HealthRedCircleBmp;
	public GameObject StaminaRedCircleBmp;
	/// <summary>
	/// Paired by index with HeroTypeText, so index 1 gives the second position together with the
	/// second label.
	/// </summary>
	private Vector2[] HeroTypeMvPos = new Vector2[] {new Vector2((float) (10), (float) (178)), new Vector2((float) (68), (float) (178))};
	private string[] HeroTypeText = new string[] {"海贼", "海军"};
	[System.NonSerialized]
	public static Vector2[] VipNumMvPos = new Vector2[] {new Vector2((float) (110), (float) (606)), new Vector2((float) (163), (float) (606)), new Vector2((float) (216), (float) (606)), new Vector2((float) (269), (float) (606)), new Vector2((float) (322), (float) (606)), new Vector2((float) (110), (float) (629)), new Vector2((float) (163), (float) (629)), new Vector2((float) (216), (float) (629)), new Vector2((float) (269), (float) (629)), new Vector2((float) (322), (float) (629)), new Vector2((float) (110), (float) (652))};
	public virtual void  get_hero_type_position(int _pro, GameObject CampObj, GameObject CampTextObj)
	{
		The_2D_Tile_Sprite_MeshUV sprite = (The_2D_Tile_Sprite_MeshUV) (((Object) (CampObj.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV)))));
		// Both renderers are turned on first, so an earlier hide for type 0 is undone when a later
		// type is 1 or 2.
		CampObj.renderer.enabled = true;
		CampTextObj.renderer.enabled = true;
		// Type 1 uses index 1 and type 2 uses index 0. Any other value leaves the text and cell
		// unchanged but visible.
		if (_pro == 1)
		{
			((TextMesh) (CampTextObj.GetComponent(typeof(TextMesh)))).text = HeroTypeText[1];
			sprite.SpriteX = HeroTypeMvPos[1].x;
			sprite.SpriteY = HeroTypeMvPos[1].y;
		}
		else
		{
			if (_pro == 2)
			{
				((TextMesh) (CampTextObj.GetComponent(typeof(TextMesh)))).text = HeroTypeText[0];
				sprite.SpriteX = HeroTypeMvPos[0].x;
				sprite.SpriteY = HeroTypeMvPos[0].y;
			}
			else
			{
				if (_pro == 0)
				{
					CampObj.renderer.enabled = false;
					CampTextObj.renderer.enabled = false;
				}
			}
		}
		// Runs in every case, including type 0, where the sprite is hidden.
		sprite.set_mesh_uv();
	}
	public virtual void Awake()
	{
	}
	public virtual void set_vip_value(int _v)
	{
	}
	public virtual void  red_circle_init()
	{
		HpRedCircleBmp.renderer.enabled = false;
		HealthRedCircleBmp.renderer.enabled = false;
		StaminaRedCircleBmp.renderer.enabled = false;
	}
	public virtual void  red_circle_set_state(int hp_value, int health_value, int stamina_value)
	{
		// Only turns circles on. Callers hide them first with red_circle_init, so a value that is
		// no longer zero loses its circle.
		if (hp_value == 0)
		{
			HpRedCircleBmp.renderer.enabled = true;
			HpRedCircleBmp.animation.Play();
		}
		if (health_value == 0)
		{
			HealthRedCircleBmp.renderer.enabled = true;
			HealthRedCircleBmp.animation.Play();
		}
		if (stamina_value == 0)
		{
			StaminaRedCircleBmp.renderer.enabled = true;
			StaminaRedCircleBmp.animation.Play();
		}
	}
	public static void  vip_set_value(GameObject VipObj, int VipLevel)
	{
		The_2D_Tile_Sprite_MeshUV sprite = (The_2D_Tile_Sprite_MeshUV) (((Object) (VipObj.GetComponent("The_2D_Tile_Sprite_MeshUV"))));
		sprite.SpriteX = Parent_Set_Player_Info.VipNumMvPos[VipLevel].x;
		sprite.SpriteY = Parent_Set_Player_Info.VipNumMvPos[VipLevel].y;
		sprite.set_mesh_uv();
	}
}
