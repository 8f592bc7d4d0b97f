/*
 * Small UI behaviours for a battle-array screen and an enemy hero info page, linked through
 * NotificationCenter messages and the shared ClickLayer.NowClickLayer value. Text typed on a touch
 * keyboard is written into a TextMesh by Battle_Array_Show_KeyBoard; another control later trims
 * that shown text and posts it as "change_yell_words". Battle_Array_Show_Close plays show or hide
 * animations when notified and, after hiding, destroys the "BattleArray(Clone)" object.
 * Enemy_Hero_Info_Show_Hide needs init to cache its TextMesh references before set_page_info fills
 * them from a dynamic object, while page_show and page_hide move the click layer between 3 and 1.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Battle_Array_Set_Yell_Words : MonoBehaviour
{
	public GameObject InputShowText;
	private TextMesh InputShowTextMesh;

	public virtual void Start ()
	{
		// Caches the TextMesh once, so on_release reads its live text; on_release must not run
		// before Start, since the cached reference is null until then.
		InputShowTextMesh = (TextMesh)InputShowText.GetComponent("TextMesh");
	}

	public virtual void on_release ()
	{
		string InputShowTextMeshText = InputShowTextMesh.text;
		// Caps the posted words at 20 characters, so a 25-character text is sent as its first 20
		// and shorter text passes unchanged.
		if (InputShowTextMeshText.Length > 20)
		{
			InputShowTextMeshText = InputShowTextMeshText.Substring(0,20);
		}
		// Observers of "change_yell_words" get the trimmed string as notification data; the
		// displayed TextMesh itself is left untouched.
		NotificationCenter.DefaultCenter().PostNotification(this,"change_yell_words",InputShowTextMeshText);
	}

	public virtual void Main ()
	{
	}
}

[Serializable]
public class Battle_Array_Show_Close : MonoBehaviour
{
	/// <summary>
	/// The layer this window claims while shown; 1 is also the ParentPageLayer that the hero info
	/// page returns to on hide.
	/// </summary>
	private int CurPageLayer = 1;

	public virtual void Awake()
	{
		// Registers this object under the name on_HxBattleArrayShowClose, the same name as the
		// handler below.
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxBattleArrayShowClose");
	}

	/// <summary>
	/// Runs as a coroutine, and the data's EventThingsName field picks the branch; any value other
	/// than "Show" or "Hide" does nothing.
	/// </summary>
	public virtual IEnumerator on_HxBattleArrayShowClose (Notification e)
	{
		object EventThingsName = Reflect.field(e.data,"EventThingsName");
		if (object.Equals(EventThingsName, "Show"))
		{
			ClickLayer.NowClickLayer = CurPageLayer;
			animation.Play("Windows_Show");
		} else if (object.Equals(EventThingsName, "Hide")) {
			animation.Play("Windows_Hide");
			// Delays the layer reset and the destroy by the length of the Animation component's
			// default clip.
			yield return new WaitForSeconds(animation.clip.length);
			// Layer 0 once the window is gone, after the wait above.
			ClickLayer.NowClickLayer = 0;
			// Finds the spawned battle array by its instantiated name and destroys it at once.
			DestroyImmediate(GameObject.Find("BattleArray(Clone)"));
				}
	}

	
	public virtual void Main (){}
}

[Serializable]
public class Battle_Array_Show_KeyBoard : MonoBehaviour
{
	public GameObject InputShowText;
	private TextMesh InputShowTextMesh;
	private object GUI_Text_Field;
	/// <summary>
	/// Set by on_release and polled every frame in Update; reset to null after its text is taken,
	/// so a finished keyboard is read only once.
	/// </summary>
	public TouchScreenKeyboard keyboard;



	public virtual void Start ()
	{
		InputShowTextMesh = (TextMesh)InputShowText.GetComponent("TextMesh");
	}

	public virtual void Update ()
	{
		if(keyboard != null && keyboard.done)
		{
			// Caps the shown name at 10 characters, so "ABCDEFGHIJKL" is shown as "ABCDEFGHIJ".
			if (keyboard.text.Length > 10)
			{
				InputShowTextMesh.text = keyboard.text.Substring(0,10);
			} else {
				InputShowTextMesh.text = keyboard.text;
			}
			keyboard = null;
		}
	}

	public virtual void on_release ()
	{
		// Opens the keyboard prefilled with the currently shown text, using the NamePhonePad
		// layout.
		keyboard = TouchScreenKeyboard.Open(InputShowTextMesh.text,TouchScreenKeyboardType.NamePhonePad);
	}

	
	public virtual void Main (){}
}

[Serializable]
public class Battle_Array_Unequip_Ask_Page_Show : MonoBehaviour
{
	[System.NonSerialized]
	public static bool BattleArrayAskPageShow = true;
	public virtual void Main (){}
}

[Serializable]
public class Battle_Array_Unequip_Set_If_Never_Show : MonoBehaviour
{
	public GameObject IfNeverShowObj;
	public virtual void on_release ()
	{
		// Each release flips the renderer, so its visibility acts as the checkbox state.
		bool never_show_state = IfNeverShowObj.renderer.enabled;
		IfNeverShowObj.renderer.enabled = !never_show_state;
	}
	
	
	public virtual void Main (){}
}

[Serializable]
public class Enemy_Hero_Info_Show_Hide : MonoBehaviour
{
	public Common_Param_function Common_param_function;
	/// <summary>
	/// Layer 3 is claimed while the info page is up; ParentPageLayer is restored on hide.
	/// </summary>
	private int CurPageLayer = 3;
	private int ParentPageLayer = 1;

	public GameObject HeroInfoPage;
	public Transform Drag_T;
	public GameObject HeadMap;

	//显示英雄基本信息
	public GameObject HeroName;
	private TextMesh HeroNameMesh;
	public GameObject HeroPropertyColor;
	private TextMesh HeroPropertyColorMesh;
	public GameObject HeroLevel;
	private TextMesh HeroLevelMesh;

	//英雄详细属性
	public GameObject HpValue;
	private TextMesh HpValueMesh;
	public GameObject AttackValue;
	private TextMesh AttackValueMesh;
	public GameObject DefenseValue;
	private TextMesh DefenseValueMesh;
	public GameObject SpeedValue;
	private TextMesh SpeedValueMesh;

	public GameObject HitValue;
	private TextMesh HitValueMesh;
	public GameObject EvasionValue;
	private TextMesh EvasionValueMesh;
	public GameObject CriticalValue;
	private TextMesh CriticalValueMesh;
	public GameObject BreakValue;
	private TextMesh BreakValueMesh;


	//英雄技能
	public GameObject Skill1;
	public GameObject Skill1Title;
	private TextMesh Skill1Mesh;
	public GameObject Skill2;
	public GameObject Skill2Title;
	private TextMesh Skill2Mesh;

	public virtual void Awake()
	{
		// The shared instance supplies the text materials that set_page_info picks by colour name.
		Common_param_function = Common_Param_function.Instance();
	}

	public virtual void Start () {}

	public virtual void before_battle_prepare_enemy_info_return (Notification e) {}

	public virtual void before_battle_prepare_enemy_info_show () {}

	public virtual void on_release () {}

	public virtual void gather_hero_battle_array_enemy_info_show () {}

	public virtual void gather_hero_battle_array_enemy_info_return (Notification e) {}

	/// <summary>
	/// Must run before set_page_info, which writes to every mesh cached here.
	/// </summary>
	public virtual void init ()
	{
		//显示英雄基本信息
		HeroNameMesh = (TextMesh)HeroName.GetComponent("TextMesh");
		HeroLevelMesh = (TextMesh)HeroLevel.GetComponent("TextMesh");
		HeroPropertyColorMesh = (TextMesh)HeroPropertyColor.GetComponent("TextMesh");
		//英雄详细属性
		HpValueMesh = (TextMesh)HpValue.GetComponent("TextMesh");
		AttackValueMesh = (TextMesh)AttackValue.GetComponent("TextMesh");
		DefenseValueMesh = (TextMesh)DefenseValue.GetComponent("TextMesh");
		SpeedValueMesh = (TextMesh)SpeedValue.GetComponent("TextMesh");

		HitValueMesh = (TextMesh)HitValue.GetComponent("TextMesh");
		EvasionValueMesh = (TextMesh)EvasionValue.GetComponent("TextMesh");
		CriticalValueMesh = (TextMesh)CriticalValue.GetComponent("TextMesh");
		BreakValueMesh = (TextMesh)BreakValue.GetComponent("TextMesh");
		//英雄技能
		Skill1Mesh = (TextMesh)Skill1.GetComponent("TextMesh");
		Skill2Mesh = (TextMesh)Skill2.GetComponent("TextMesh");
	}
	
	public virtual void page_show ()
	{
		ClickLayer.NowClickLayer = CurPageLayer;
		Animation hero_info_anim = (Animation)HeroInfoPage.GetComponent("Animation");
		hero_info_anim.Play("Battle_Array_Hero_Info_Page_Show");
	}
	
	public virtual void page_hide ()
	{
		Animation hero_info_anim = (Animation)HeroInfoPage.GetComponent("Animation");
		hero_info_anim.Play("Battle_Array_Hero_Info_Page_Hide");
		// Resets the layer right away while the hide animation still plays, unlike the close
		// window, which waits.
		ClickLayer.NowClickLayer = ParentPageLayer;
	}

	public virtual void set_page_info (haxe.lang.DynamicObject page_info)
	{
		The_2D_Tile_Sprite_MeshUV the_2D_tile_sprite_meshUV = (The_2D_Tile_Sprite_MeshUV)HeadMap.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// The HeadMap sub-object's X and Y are converted to floats and chosen as the sprite cell;
		// set_mesh_uv then applies them.
		the_2D_tile_sprite_meshUV.SpriteX = Convert.ToSingle(Reflect.field(Reflect.field(page_info,"HeadMap"),"X"));
		the_2D_tile_sprite_meshUV.SpriteY = Convert.ToSingle(Reflect.field(Reflect.field(page_info,"HeadMap"),"Y"));
		the_2D_tile_sprite_meshUV.set_mesh_uv();

		string box_color_text = (string)Reflect.field(page_info,"Color");
		// One colour string drives the material of both the colour label and the name, plus the
		// label's Chinese text.
		HeroPropertyColor.renderer.material = Common_param_function.get_text_color(box_color_text);
		HeroPropertyColorMesh.text = color_en_to_cn(box_color_text);
		HeroName.renderer.material = Common_param_function.get_text_color(box_color_text);
		HeroNameMesh.text = (string)Reflect.field(page_info,"HeroName");
		HeroLevelMesh.text = (string)Reflect.field(page_info,"HeroLevel");
		HpValueMesh.text = (string)Reflect.field(page_info,"HpValue");
		AttackValueMesh.text = (string)Reflect.field(page_info,"AttackValue");
		DefenseValueMesh.text = (string)Reflect.field(page_info,"DefenseValue");
		SpeedValueMesh.text = (string)Reflect.field(page_info,"SpeedValue");
		HitValueMesh.text = (string)Reflect.field(page_info,"HitValue");
		EvasionValueMesh.text = (string)Reflect.field(page_info,"EvasionValue");
		CriticalValueMesh.text = (string)Reflect.field(page_info,"CriticalValue");
		BreakValueMesh.text = (string)Reflect.field(page_info,"BreakValue");
		//设置技能
		object skill_one = Reflect.field (page_info, "Skill1");
		object skill_two = Reflect.field (page_info, "Skill2");
		// A missing skill hides both its text and its title; the mesh keeps its old text while
		// hidden.
		if (skill_one != null) {
			Skill1.renderer.enabled = true;
			Skill1Title.renderer.enabled = true;
			Skill1Mesh.text = (string)skill_one;
			} else {
			Skill1.renderer.enabled = false;
			Skill1Title.renderer.enabled = false;
		}
		if (skill_two != null) {
			Skill2.renderer.enabled = true;
			Skill2Title.renderer.enabled = true;
			Skill2Mesh.text = (string)skill_two;
		} else {
			Skill2.renderer.enabled = false;
			Skill2Title.renderer.enabled = false;
		}
	}

	private void Set_Drag_nums(Vector3 _v)
	{
		// Resets the Slip page position before setting its end-edge distance from _v.
		Slip drag_script = (Slip)Drag_T.GetComponent ("Slip");
		drag_script.reset_page_pos();
		drag_script.set_end_edge_pos_dis (_v);
	}

	private string color_en_to_cn (string _color)
	{
		// Maps colour names to one-character Chinese labels; any unknown value, including null,
		// falls back to the label for "Green".
		switch (_color) {
		case "Green" : return "绿";
		case "Blue" : return "蓝";
		case "Purple" : return "紫";
		case "Orange" : return "橙";
		case "Red" : return "红";
		case "Gold" : return "金";
		default : return "绿";
		}
	}
}
