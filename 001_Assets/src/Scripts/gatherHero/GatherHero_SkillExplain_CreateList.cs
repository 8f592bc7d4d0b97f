/*
 * Builds the scrolling list of skill explanations once, on the first "Init" event. Each skill
 * becomes a cloned item stacked upward from StartPoint and filled with a portrait, name, target
 * and wrapped effect text. The total height goes to the Slip as its end edge, and to the scroll
 * bar together with the visible span. A separate notification stores a skill name, and
 * set_skill_show_pos later scrolls to the item whose name matches it, so the list must already be
 * built.
 */
using System;
using System.Collections;

[System.Serializable]
public class GatherHero_SkillExplain_CreateList : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform SkillExplainItem;
	public UnityEngine.GameObject SkillListParentObj;
	public UnityEngine.GameObject StartPoint;
	public UnityEngine.GameObject SlipEndtPoint;
	public UnityEngine.GameObject SlipScrollBar;
	/// <summary>
	/// Vertical gap between items in world units; also the height used when scrolling an item into
	/// view.
	/// </summary>
	private float EachTipDis;
	/// <summary>
	/// Once set, later Init events return early, so the list is never built twice.
	/// </summary>
	private bool HasInit;
	/// <summary>
	/// Skill name to scroll to; empty means none, and it is cleared once the item is found.
	/// </summary>
	private string SkillWishToShow;
	private int SkillTotalNum;
	/// <summary>
	/// Cloned item transforms in creation order; set_skill_show_pos reads them by index.
	/// </summary>
	private ArrayList SkillArr;
	private Slip _slip;
	public GatherHero_SkillExplain_CreateList()
	{
		EachTipDis = 0.9f;
		SkillWishToShow = string.Empty;
		SkillArr = new ArrayList();
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSkillExplain_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_set_skill_wish_to_show");
		_slip = ((Slip) (((UnityEngine.Transform) (((UnityEngine.Component)this).transform) ).GetComponent(typeof(Slip))) );
	}
	public virtual void gather_hero_set_skill_wish_to_show( Notification e ) {
		string skillName = ((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(string))) );
		SkillWishToShow = skillName;
	}
	public virtual void on_HxSkillExplain_Init( Notification e ) {
		// HasInit is tested before the event name but set only after the name check, so non-Init
		// events never block a later Init.
		if (HasInit) {
			return;
		}
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init")) {
			return;
		}
		HasInit = true;
		object evtParam = Reflect.field(e.data, "EventParam");
		// EventParam must be an array of DynamicObjects with Map (X, Y), Name, Target and Effect;
		// an empty array gives no items and a zero distance.
		SkillTotalNum = HxArray.getLength(((Array) (Boo.Lang.Runtime.RuntimeServices.Coerce(evtParam, typeof(Array))) ));
		The_2D_Tile_Sprite_MeshUV meshUV5300UVClass = null;
		haxe.lang.DynamicObject menuObject5300 = new haxe.lang.DynamicObject();
		TextWarp tw5300 = null;
		_slip.reset_page_pos();
		float distance = ( ((float) (0)) );
		UnityEngine.Vector3 startPos = StartPoint.transform.position;
		int index5300;
		haxe.lang.DynamicObject item5300;
		UnityEngine.Transform clone_mesh5300;
		string text_name_for_5300;
		for (index5300 = 0; index5300 < SkillTotalNum; index5300++) {
			item5300 = ((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(((Array) (Boo.Lang.Runtime.RuntimeServices.Coerce(evtParam, typeof(Array))) ), index5300), typeof(haxe.lang.DynamicObject))) );
			menuObject5300 = ((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(item5300, "Map"), typeof(haxe.lang.DynamicObject))) );
			clone_mesh5300 = ((UnityEngine.Transform) (UnityEngine.Object.Instantiate(SkillExplainItem)) );
			((UnityEngine.Transform) (((UnityEngine.Transform)clone_mesh5300).transform) ).position = startPos;
			clone_mesh5300.parent = SkillListParentObj.transform;
			meshUV5300UVClass = ((The_2D_Tile_Sprite_MeshUV) (((UnityEngine.Component) (clone_mesh5300.FindChild("SkillExplainItem_HeroHead")) ).GetComponent("The_2D_Tile_Sprite_MeshUV")) );
			meshUV5300UVClass.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(menuObject5300, "X"));
			meshUV5300UVClass.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(menuObject5300, "Y"));
			meshUV5300UVClass.set_mesh_uv();
			text_name_for_5300 = ((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(item5300, "Name"), typeof(string))) );
			((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (((UnityEngine.Component) (clone_mesh5300.FindChild("SkillExplainItem_Text_Name")) ).GetComponent(typeof(UnityEngine.TextMesh))) as UnityEngine.TextMesh) )).text = text_name_for_5300;
			((UnityEngine.TextMesh) (((UnityEngine.TextMesh) (((UnityEngine.Component) (clone_mesh5300.FindChild("SkillExplainItem_Text_Target")) ).GetComponent(typeof(UnityEngine.TextMesh))) as UnityEngine.TextMesh) )).text = ((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(item5300, "Target"), typeof(string))) );
			tw5300 = ((TextWarp) (((UnityEngine.Component) (clone_mesh5300.FindChild("SkillExplainItem_Text_Effect")) ).GetComponent("TextWarp")) );
			tw5300.or_text = ((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(item5300, "Effect"), typeof(string))) );
			tw5300.fomat_text();
			// Each item sits EachTipDis above the previous one: with three skills they lie at
			// StartPoint y, +0.9 and +1.8, and distance ends at 2.7.
			startPos.y = startPos.y + EachTipDis;
			distance += EachTipDis;
			SkillArr.Add(clone_mesh5300);
		}
		// The list's total length becomes the Slip's end edge distance along y.
		_slip.set_end_edge_pos_dis(new UnityEngine.Vector3(( ((float) (0)) ), distance, ( ((float) (0)) )));
		object[] param;
		param = new object[3];
		param[0] = ( ((float) (distance)) );
		// Scroll bar arguments are the content length, the visible span between SlipEndtPoint and
		// StartPoint, and 1.
		param[1] = ( ((float) (UnityEngine.Mathf.Abs(SlipEndtPoint.transform.position.y - StartPoint.transform.position.y))) );
		param[2] = 1;
		SlipScrollBar.SendMessage("scroll_bar_init", param);
	}
	/// <summary>
	/// Resets the page and, if a skill name was stored, scrolls the first item whose name text
	/// equals it exactly into view and then clears the name; if nothing matches, the name stays for
	/// the next call.
	/// </summary>
	public virtual void set_skill_show_pos() {
		_slip.reset_page_pos();
		if (!SkillWishToShow.Equals(string.Empty)) {
			int index5300;
			UnityEngine.Transform v;
			UnityEngine.Transform skillItem;
			string curText;
			for (index5300 = 0; index5300 < SkillTotalNum; index5300++) {
				// The loop bound is SkillTotalNum, which matches SkillArr's length because the
				// list is built only once.
				v = ((UnityEngine.Transform) (Boo.Lang.Runtime.RuntimeServices.Coerce(SkillArr[index5300], typeof(UnityEngine.Transform))) );
				skillItem = ((UnityEngine.Transform) (v.Find("SkillExplainItem_Text_Name")) );
				curText = ((string) (((UnityEngine.TextMesh) (((UnityEngine.Component)skillItem).GetComponent(typeof(UnityEngine.TextMesh))) as UnityEngine.TextMesh).text) );
				if (curText.Equals(SkillWishToShow)) {
					_slip.set_obj_in_slipback_show(v.gameObject, EachTipDis);
					SkillWishToShow = string.Empty;
					break;
				}
			}
		}
	}
	public virtual void Main() {
	}
}
