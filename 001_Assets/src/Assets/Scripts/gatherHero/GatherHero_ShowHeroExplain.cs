/*
 * Fills the gather-hero explanation panel when an "Explain" event arrives. It raises the click
 * layer and moves the hero portrait and star sprites to the cells given in the event. It then
 * writes the strengthen level and the coloured info text, and sets the drag board's end edge to
 * the text's height. Two lookup helpers map a quality colour name to a text material or to a
 * display character.
 */
using System;

[System.Serializable]
public class GatherHero_ShowHeroExplain : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject HeroBmp;
	public UnityEngine.GameObject[] StarNum;
	public UnityEngine.GameObject HeroName;
	public UnityEngine.GameObject HeroOccupation;
	public UnityEngine.GameObject HeroQuality;
	public UnityEngine.GameObject HeroSkill;
	public UnityEngine.GameObject BuyCost;
	public UnityEngine.GameObject LifeQuality;
	public UnityEngine.GameObject AttackQuality;
	public UnityEngine.GameObject DefenseQuality;
	public UnityEngine.GameObject SpeedQuality;
	public UnityEngine.GameObject AddAttack;
	public UnityEngine.GameObject CurrentAddAttack;
	public UnityEngine.GameObject NextStarAddAttack;
	public UnityEngine.GameObject BriefIntroduction;
	public UnityEngine.Material[] TextMaterials;
	public UnityEngine.Transform StrengthNum;
	public UnityEngine.Transform ColorFontText;
	private The_2D_Tile_Sprite_MeshUV HeroBmpMeshUV;
	private The_2D_Tile_Sprite_MeshUV StarNumMeshUV;
	private UnityEngine.TextMesh HeroNameTextMesh;
	private UnityEngine.TextMesh HeroOccupationTextMesh;
	private UnityEngine.TextMesh HeroQualityTextMesh;
	private UnityEngine.TextMesh HeroSkillTextMesh;
	private UnityEngine.TextMesh BuyCostTextMesh;
	private UnityEngine.TextMesh LifeQualityTextMesh;
	private UnityEngine.TextMesh AttackQualityTextMesh;
	private UnityEngine.TextMesh DefenseQualityTextMesh;
	private UnityEngine.TextMesh SpeedQualityTextMesh;
	private UnityEngine.TextMesh CurrentAddAttackTextMesh;
	private UnityEngine.TextMesh NextStarAddAttackTextMesh;
	private TextWarp BriefIntroductionTextMesh;
	/// <summary>
	/// Click layer in effect before the panel last opened; -1 until the first Explain event.
	/// </summary>
	public int old_layer;
	public GatherHero_ShowHeroExplain()
	{
		old_layer = -1;
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGatherHeroExplain");
	}
	public virtual void on_HxGatherHeroExplain( Notification e ) {
		// Notifications under this name with any EventThingsName other than "Explain" are ignored.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Explain")) {
			return;
		}
		// Order matters: reading NowClickLayer after the next assignment would store 3 instead of
		// the earlier layer.
		old_layer = ClickLayer.NowClickLayer;
		ClickLayer.NowClickLayer = 3;
		haxe.lang.DynamicObject Obj = new haxe.lang.DynamicObject();
		// EventParam must be a DynamicObject with HeadPoint (X, Y), HeroStatus and Info, and
		// optionally StrengthenLevel.
		Obj = ((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject))) );
		HeroBmpMeshUV = ((The_2D_Tile_Sprite_MeshUV) (HeroBmp.GetComponent("The_2D_Tile_Sprite_MeshUV")) );
		// HeadPoint gives the portrait's cell in the sprite sheet; set_mesh_uv applies the new X
		// and Y.
		HeroBmpMeshUV.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(Obj, "HeadPoint"), "X"));
		HeroBmpMeshUV.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(Obj, "HeadPoint"), "Y"));
		HeroBmpMeshUV.set_mesh_uv();
		int HeroStatus = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(Obj, "HeroStatus"));
		int n;
		// Only the first HeroStatus stars are switched to SpriteX 235. For example, HeroStatus 3
		// with five stars changes stars 0 to 2 and leaves stars 3 and 4 as they were, including
		// any change from an earlier event.
		for (n = 0; n < UnityScript.Lang.Extensions.get_length((StarNum)); n++) {
			if (n < HeroStatus) {
				StarNumMeshUV = ((The_2D_Tile_Sprite_MeshUV) (StarNum[n].GetComponent("The_2D_Tile_Sprite_MeshUV")) );
				StarNumMeshUV.SpriteX = 235;
				StarNumMeshUV.set_mesh_uv();
			}
		}
		UnityEngine.TextMesh str_num_text = ((UnityEngine.TextMesh) (((UnityEngine.Component) (StrengthNum) ).GetComponentInChildren(typeof(UnityEngine.TextMesh))) );
		int strengthenLevel;
		// A missing StrengthenLevel leaves the label's previous text; a value of 2 shows "+2", and
		// 0 or less clears it.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(Obj, "StrengthenLevel"), null)) {
			strengthenLevel = Std.@int(Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field(Obj, "StrengthenLevel")));
			if (strengthenLevel > 0) {
				str_num_text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("+", strengthenLevel);
			} else {
				str_num_text.text = string.Empty;
			}
		}
		ColorTextMain colorTextMain = ((ColorTextMain) (((UnityEngine.Component) (ColorFontText) ).GetComponent("ColorTextMain")) );
		// change_text lays out the info text, and its FontTotalHeight then becomes the drag
		// distance passed to Set_Drag_nums.
		colorTextMain.change_text(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(Obj, "Info"), typeof(string)))));
		UnityEngine.Vector3 vec = new UnityEngine.Vector3(( ((float) (0)) ), colorTextMain.FontTotalHeight, ( ((float) (0)) ));
		Set_Drag_nums(vec);
	}
	/// <summary>
	/// Finds the Slip on the child GatherHero_List_Drag_Back and sets its end edge distance to _v.
	/// </summary>
	public virtual void Set_Drag_nums( UnityEngine.Vector3 _v ) {
		Slip slip = ((Slip) (((UnityEngine.Component) (((UnityEngine.Component)this).transform.Find("GatherHero_List_Drag_Back")) ).GetComponent("Slip")) );
		slip.set_end_edge_pos_dis(_v);
	}
	/// <summary>
	/// Maps a quality colour name to TextMaterials by position, Green 0 through Gold 5, so the
	/// array needs six entries; any other name returns null.
	/// </summary>
	public virtual UnityEngine.Material getMaterials( string _param ) {
		UnityEngine.Material m = null;
		string s = _param;
		if (s == "Green") {
			m = TextMaterials[0];
		}
		else if (s == "Blue") {
			m = TextMaterials[1];
		}
		else if (s == "Purple") {
			m = TextMaterials[2];
		}
		else if (s == "Orange") {
			m = TextMaterials[3];
		}
		else if (s == "Red") {
			m = TextMaterials[4];
		}
		else if (s == "Gold") {
			m = TextMaterials[5];
		}
		return m;
	}
	/// <summary>
	/// Returns the one-character Chinese colour word for the same six quality names, or null for
	/// any other name.
	/// </summary>
	public virtual string getQualityValue( string _param ) {
		string s = null;
		string s0 = _param;
		if (s0 == "Green") {
			s = "绿";
		}
		else if (s0 == "Blue") {
			s = "蓝";
		}
		else if (s0 == "Purple") {
			s = "紫";
		}
		else if (s0 == "Orange") {
			s = "橙";
		}
		else if (s0 == "Red") {
			s = "红";
		}
		else if (s0 == "Gold") {
			s = "金";
		}
		return s;
	}
	public virtual void Main() {
	}
}
