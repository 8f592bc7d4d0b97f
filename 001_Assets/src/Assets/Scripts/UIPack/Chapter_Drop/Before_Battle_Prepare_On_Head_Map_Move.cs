/*
 * Handles a hero portrait dropped on the pre-battle formation. on_drag_result unpacks the drag
 * payload, and set_drag_result compares the drop point with each left slot using only x and y. It
 * relies on the Before_Battle_Prepare_Set_Page_Info on the same GameObject, which Start fetches. A
 * valid move ends in one of that component's send methods, tagged with MsgType.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_On_Head_Map_Move : MonoBehaviour
{
	private Before_Battle_Prepare_Set_Page_Info PageInfo;

	/// <summary>
	/// The largest x/y distance between the drop point and a slot centre that still counts as a
	/// hit.
	/// </summary>
	private float crush_dis = 0.7f;

	private string MsgType = "Battle_Array_Before_Battle_Prepare";

	public Before_Battle_Prepare_On_Head_Map_Move()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_drag_result");
	}

	public virtual void Start()
	{
		PageInfo = (Before_Battle_Prepare_Set_Page_Info)((Component) this).gameObject.GetComponent("Before_Battle_Prepare_Set_Page_Info");
	}

	public virtual void on_drag_result(Notification e)
	{
		DynamicObject obj = (DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(DynamicObject));
		set_drag_result((Vector3)Reflect.field(obj, "EndPos"), (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(obj, "OrginHeroObj"), typeof(GameObject)), (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(obj, "HeroId"), typeof(string)));
	}

	public virtual void set_drag_result(Vector3 EndPos, GameObject OrginHeroObj, string HeroId)
	{
		bool Hit = false;
		int i = (-1);
		float HitDis = 100000f;
		int j = (-1);
		// One pass finds two slots. j is the slot whose table position exactly matches the dragged
		// hero's x and y. i is the nearest slot centre within crush_dis. Example: centres 0.3 and
		// 0.5 away give i for the 0.3 slot, while a lone 0.8 gives no hit.
		for (int k = 0; k < PageInfo.LeftHeroTablePos.Length; k++)
		{
			if (OrginHeroObj.transform.position.x == PageInfo.LeftHeroTablePos[k].transform.position.x)
			{
				if (OrginHeroObj.transform.position.y == PageInfo.LeftHeroTablePos[k].transform.position.y)
				{
					j = k;
				}
			}
			Vector2 v_drag = new Vector2(EndPos.x, EndPos.y);
			Vector3 v2_drag = PageInfo.LeftHeroCenterPoint[k].transform.position;
			Vector2 v3 = new Vector2(v2_drag.x, v2_drag.y);
			float dis_drag = Vector2.Distance(v_drag, v3);
			if (!(dis_drag > crush_dis))
			{
				if (dis_drag < HitDis)
				{
					i = k;
					Hit = true;
					HitDis = dis_drag;
				}
			}
		}
		// Acts only when the drop hit a slot and the dragged hero started on one.
		if (Hit && j != (-1))
		{
			Battle_Array_Right_Box_Equip_Hero_Info OriginPos = (Battle_Array_Right_Box_Equip_Hero_Info)PageInfo.LeftHeroPosition[i].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");
			GameObject LockObj = ((Component)PageInfo.LeftHeroPosition[i].transform.Find("Battle_Array_Empty_Head_Bmp_Lock")).gameObject;
			// A target slot whose lock image is showing refuses the drop.
			if (LockObj.renderer.enabled)
			{
				return;
			}
			if (j == i)
			{
				return;
			}
			Battle_Array_Right_Box_Equip_Hero_Info EndPosHeroInfo = (Battle_Array_Right_Box_Equip_Hero_Info)PageInfo.LeftHeroPosition[j].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");
			// An occupied target sends both hero ids; an empty target sends the dragged hero's id
			// and the target index i.
			if (OriginPos.Is_Equiped_Hero)
			{
				Battle_Array_Hero_Info hero_info = (Battle_Array_Hero_Info)OriginPos.HeroInfo.GetComponentInChildren(typeof(Battle_Array_Hero_Info));
				PageInfo.right_to_right_send_equip_info(HeroId, hero_info.HeroId, MsgType);
			}
			else
			{
				PageInfo.left_to_right_send_equip_info(HeroId, i, MsgType);
			}
		}
	}

	public virtual void Main()
	{
	}
}
