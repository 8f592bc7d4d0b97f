/*
 * Fills a level-select window when an Init notification arrives. It sets the title, keeps the
 * hero-info array for later clicks, and clones one item prefab per entry in a horizontal row. Each
 * clone gets a head sprite and material, a name coloured by quality through getMaterials, and a
 * button whose label and ButtonName depend on the entry's index (0, 1 or 2).
 * GameLevlsSelect_ClickHead later reads AllHeroInfo back by that same index, so the array order
 * must match the buttons.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevelsSelect : UnityEngine.MonoBehaviour{
	/// <summary>
	/// Prefab cloned once per hero entry. Each clone must contain children named
	/// GameLevelsSelect_Head, GameLevelsSelect_Name, GameLevelsSelect_Button and
	/// GameLevelsSelect_ButtonTf, because the handler looks them up by those paths.
	/// </summary>
	public UnityEngine.Transform GameLevelsSelectItem;
	/// <summary>
	/// Indexed by the event's Mark: element 0 is used for Mark 1 and element 1 for Mark 2, so at
	/// least two entries are needed.
	/// </summary>
	public UnityEngine.Material[] HeadMaterials;
	/// <summary>
	/// Six entries, one per quality accepted by getMaterials, in the order Green, Blue, Purple,
	/// Orange, Red, Gold.
	/// </summary>
	public UnityEngine.Material[] TextMaterials;
	/// <summary>
	/// Only element 0 is read, and only for items whose Unlock flag is false.
	/// </summary>
	public UnityEngine.Material[] ButtonMaterials;
	/// <summary>
	/// The HeroInfo array from the last Init event, kept so the head-click script can fetch an
	/// entry by index.
	/// </summary>
	public object AllHeroInfo;
	public virtual void  Awake()
	{
		// Registers for on_HxGameLevelsSelect_Init. The handler does nothing unless
		// EventThingsName is "Init".
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameLevelsSelect_Init");
	}
	
	public virtual void  on_HxGameLevelsSelect_Init(Notification e)
	{
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init")) {
			// EventParam carries Title, Mark and HeroInfo. Each HeroInfo element carries
			// HeadPoint, Quality, NickName and Unlock.
			haxe.lang.DynamicObject v = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject))) );
			UnityEngine.TextMesh title_tf = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (((UnityEngine.Component) (((UnityEngine.Component) (this.transform.Find("GameLevelsSelect_Title/fb_title_font"))) )).GetComponent(typeof(UnityEngine.TextMesh))) )) );
			title_tf.text = (( global::System.String ) Reflect.field(v, "Title") );
			object datas = Reflect.field(v, "HeroInfo");
			// count drives the loop, so an empty array creates no items.
			int count = HxArray.getLength((global::UnityScript.Lang.Array) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(datas, typeof(global::UnityScript.Lang.Array))) );
			this.AllHeroInfo = datas;
			haxe.lang.DynamicObject item_data = null;
			The_2D_Tile_Sprite_MeshUV head_v = null;
			UnityEngine.TextMesh nickName_tf = null;
			UnityEngine.TextMesh buttonName_tf = null;
			The_2D_Tile_Sprite_MeshUV button_v = null;
			GameLevlsSelect_ClickHead clickHead = null;
			GameLevelsSelect_Button clickButtoon = null;
			// Spacing between clones: item i sits at local x = 10 + 1.33 * i, so items 0, 1 and 2
			// land at 10, 11.33 and 12.66.
			float offset = 1.33F;
			for (int i = 0; i < count; ++ i) {
				item_data = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex((global::UnityScript.Lang.Array) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(datas, typeof(global::UnityScript.Lang.Array))) , i), typeof(haxe.lang.DynamicObject))) );
				UnityEngine.Transform newObj = ((UnityEngine.Transform) (UnityEngine.Object.Instantiate(this.GameLevelsSelectItem)) );
				newObj.parent = this.transform;
				newObj.localPosition = new UnityEngine.Vector3(10.0F + offset * i, 0, 0);
				clickHead = ((GameLevlsSelect_ClickHead) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Head"))) )).GetComponent("GameLevlsSelect_ClickHead")) );
				clickButtoon = ((GameLevelsSelect_Button) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Button"))) )).GetComponent("GameLevelsSelect_Button")) );
				// Mark is read from the event parameter, not from the entry, so every item gets
				// the same value. The head-click script branches on it.
				clickHead.Mark = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(v, "Mark"));
				// A Mark other than 1 or 2 leaves the prefab's head material unchanged.
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(v, "Mark"), 1)) {
					((UnityEngine.Renderer) (((UnityEngine.Renderer) (((UnityEngine.MeshRenderer) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Head"))) )).GetComponent(typeof(UnityEngine.MeshRenderer))) )) )).renderer).material = this.HeadMaterials[0];
				}
				else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(v, "Mark"), 2)) {
					((UnityEngine.Renderer) (((UnityEngine.Renderer) (((UnityEngine.MeshRenderer) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Head"))) )).GetComponent(typeof(UnityEngine.MeshRenderer))) )) )).renderer).material = this.HeadMaterials[1];
				}
				head_v = ((The_2D_Tile_Sprite_MeshUV) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Head"))) )).GetComponent("The_2D_Tile_Sprite_MeshUV")) );
				head_v.SpriteX = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(item_data, "HeadPoint"), "X"));
				head_v.SpriteY = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(item_data, "HeadPoint"), "Y"));
				// set_mesh_uv runs after SpriteX and SpriteY change, so the new sprite-sheet
				// position is applied to the mesh.
				head_v.set_mesh_uv();
				((UnityEngine.Renderer) (((UnityEngine.Renderer) (((UnityEngine.MeshRenderer) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Name"))) )).GetComponent(typeof(UnityEngine.MeshRenderer))) )) )).renderer).material = this.getMaterials((( global::System.String ) Reflect.field(item_data, "Quality") ));
				nickName_tf = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Name"))) )).GetComponent(typeof(UnityEngine.TextMesh))) )) );
				nickName_tf.text = (( global::System.String ) Reflect.field(item_data, "NickName") );
				buttonName_tf = ((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_ButtonTf"))) )).GetComponent(typeof(UnityEngine.TextMesh))) )) );
				button_v = ((The_2D_Tile_Sprite_MeshUV) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Button"))) )).GetComponent("The_2D_Tile_Sprite_MeshUV")) );
				// Indexes above 2 keep the prefab's button sprite and get no ButtonName, so their
				// click handlers match none of the EASY, NORMAL or HARD branches.
				if (i == 0) {
					button_v.SpriteX = 6;
					button_v.SpriteY = 2;
					buttonName_tf.text = "easy";
					clickHead.ButtonName = "EASY";
					clickButtoon.ButtonName = "EASY";
				} else if (i == 1) {
					button_v.SpriteX = 405;
					button_v.SpriteY = 441;
					buttonName_tf.text = "normal";
					clickHead.ButtonName = "NORMAL";
					clickButtoon.ButtonName = "NORMAL";
				} else if (i == 2) {
					button_v.SpriteX = 201;
					button_v.SpriteY = 2;
					buttonName_tf.text = "hard";
					clickHead.ButtonName = "HARD";
					clickButtoon.ButtonName = "HARD";
				}
				button_v.set_mesh_uv();
				// Locked entries get the locked button material and a different sprite rectangle.
				// This overrides the index-based sprite set just above, which is why set_mesh_uv
				// is called again.
				if (! global::Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(item_data, "Unlock"))) {
					((UnityEngine.Renderer) (((UnityEngine.Renderer) (((UnityEngine.MeshRenderer) (((UnityEngine.Component) (((UnityEngine.Component) (newObj.Find("GameLevelsSelect_Button"))) )).GetComponent(typeof(UnityEngine.MeshRenderer))) )) )).renderer).material = this.ButtonMaterials[0];
					button_v.SpriteX = 681;
					button_v.SpriteY = 173;
					button_v.SpriteWidth = 110;
					button_v.SpriteHeight = 43;
					button_v.set_mesh_uv();
				}
			}
		}
	}
	
	/// <summary>
	/// Maps a quality name to its TextMaterials entry. Matching is exact and case-sensitive, and
	/// any other string, including null, returns null.
	/// </summary>
	public virtual UnityEngine.Material getMaterials(string _param)
	{
		UnityEngine.Material Materials = null;
		switch (_param) {
		case "Green":
			Materials = this.TextMaterials[0];
			break;
		case "Blue":
			Materials = this.TextMaterials[1];
			break;
		case "Purple":
			Materials = this.TextMaterials[2];
			break;
		case "Orange":
			Materials = this.TextMaterials[3];
			break;
		case "Red":
			Materials = this.TextMaterials[4];
			break;
		case "Gold":
			Materials = this.TextMaterials[5];
			break;
		}
		return Materials;
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevelsSelect()
	{
	}
}
