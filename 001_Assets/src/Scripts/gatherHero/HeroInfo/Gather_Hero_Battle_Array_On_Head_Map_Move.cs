/*
 * Handles hero heads dropped on the battle array; each on_drag_result notification gives the drop
 * point, the dragged head's slot object and the hero id. The nearest slot centre within crush_dis
 * is chosen. If the head came from a known slot that differs from an unlocked target, the page
 * info is asked to exchange it with the hero there or move it into the empty slot. PageInfo is
 * resolved in Start, so a drop handled before then throws.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Gather_Hero_Battle_Array_On_Head_Map_Move : UnityEngine.MonoBehaviour {
	private Gather_Hero_Battle_Array_Set_Page_Info PageInfo;
	/// <summary>
	/// Largest distance from a slot centre, in world units, that still counts as a drop on that
	/// slot.
	/// </summary>
	private float crush_dis;
	private string MsgType;
	public Gather_Hero_Battle_Array_On_Head_Map_Move()
	{
		crush_dis = 0.7f;
		MsgType = "GatherHero";
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_drag_result");
	}
	public virtual void Start()
	{
		PageInfo = ((Gather_Hero_Battle_Array_Set_Page_Info) (((UnityEngine.Component)this).gameObject.GetComponent("Gather_Hero_Battle_Array_Set_Page_Info")) );
	}
	public virtual void on_drag_result( Notification e ) {
		haxe.lang.DynamicObject dynamic = ((haxe.lang.DynamicObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(haxe.lang.DynamicObject))) );
		set_drag_result(((UnityEngine.Vector3) (Reflect.field(dynamic, "EndPos")) ), ((UnityEngine.GameObject) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(dynamic, "OrginHeroObj"), typeof(UnityEngine.GameObject))) ), ((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(dynamic, "HeroId"), typeof(string))) ));
	}
	public virtual void set_drag_result( UnityEngine.Vector3 EndPos, UnityEngine.GameObject OrginHeroObj, string HeroId ) {
		bool is_hit = false;
		int hit_num = -1;
		float min_dis = ( ((float) (100000)) );
		int self_position_num = -1;
		int p_index;
		for (p_index = 0; p_index < ((System.Array) (PageInfo.LeftHeroTablePos) ).Length; p_index++) {
			// The source slot is found by exact x and y equality with the slot table; if none
			// matches, self_position_num stays -1 and the drop is ignored.
			if (OrginHeroObj.transform.position.x == PageInfo.LeftHeroTablePos[p_index].transform.position.x) {
				if (OrginHeroObj.transform.position.y == PageInfo.LeftHeroTablePos[p_index].transform.position.y) {
					self_position_num = p_index;
				}
			}
			UnityEngine.Vector2 v2End = new UnityEngine.Vector2(EndPos.x, EndPos.y);
			// LeftHeroCenterPoint is indexed like LeftHeroTablePos, so it must be at least as
			// long.
			UnityEngine.Vector2 v2Start = new UnityEngine.Vector2(PageInfo.LeftHeroCenterPoint[p_index].transform.position.x, PageInfo.LeftHeroCenterPoint[p_index].transform.position.y);
			float dis = UnityEngine.Vector2.Distance(v2End, v2Start);
			// Keeps the closest centre in range: with crush_dis 0.7, distances 0.5 and 0.3 pick
			// the second slot, 0.8 is never picked, and an exact tie keeps the earlier slot.
			if (!(dis > crush_dis) && !(dis >= min_dis)) {
				hit_num = p_index;
				is_hit = true;
				min_dis = dis;
			}
		}
		if (is_hit) {
			if (self_position_num != -1) {
				Battle_Array_Right_Box_Equip_Hero_Info other_server = ((Battle_Array_Right_Box_Equip_Hero_Info) ((PageInfo.LeftHeroPosition[hit_num]).GetComponent("Battle_Array_Right_Box_Equip_Hero_Info")) );
				UnityEngine.GameObject lockInfo = ((UnityEngine.GameObject) (((UnityEngine.Component) (((UnityEngine.Transform) (PageInfo.LeftHeroPosition[hit_num].transform) ).Find("Battle_Array_Empty_Head_Bmp_Lock")) ).gameObject) );
				// A visible lock image on the target slot cancels the drop.
				if (lockInfo.renderer.enabled) {
					return;
				}
				// Dropping a head back on its own slot does nothing.
				if (self_position_num == hit_num) {
					return;
				}
				Battle_Array_Right_Box_Equip_Hero_Info self_server = ((Battle_Array_Right_Box_Equip_Hero_Info) ((PageInfo.LeftHeroPosition[self_position_num]).GetComponent("Battle_Array_Right_Box_Equip_Hero_Info")) );
				// An occupied target sends the dragged and resident hero ids; an empty one sends
				// the dragged hero id with the target slot index.
				if (other_server.Is_Equiped_Hero) {
					Battle_Array_Hero_Info other_hero_server = ((Battle_Array_Hero_Info) ((other_server.HeroInfo).GetComponentInChildren(typeof(Battle_Array_Hero_Info))) );
					PageInfo.right_to_right_send_equip_info(HeroId, other_hero_server.HeroId, MsgType);
				} else {
					PageInfo.left_to_right_send_equip_info(HeroId, hit_num, MsgType);
				}
			}
		}
	}
	public virtual void Main() {
	}
}
