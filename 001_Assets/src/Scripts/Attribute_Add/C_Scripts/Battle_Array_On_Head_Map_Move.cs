/*
 * Turns a reported drop of a hero head into a lineup action on this object's
 * Battle_Array_Set_Hero_Page. The "on_drag_result" handler unpacks the drop point, the dragged
 * object and the hero id. set_drag_result learns which slot, if any, the head came from by exact
 * position match, and which slot center lies nearest the drop, then calls one of that page's send
 * or ask-page methods. The layer helpers relabel a subtree and set a named button's GUI2D to
 * match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class Battle_Array_On_Head_Map_Move : MonoBehaviour
{
	
	Battle_Array_Set_Hero_Page PageInfo;
	
	/// <summary>
	/// Largest 2D distance between the drop point and a slot center that still counts as a hit.
	/// </summary>
	float crush_dis;
	public Battle_Array_On_Head_Map_Move ()
	{
		crush_dis = 0.7f;
	}

	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_drag_result");
		
	}
	
	public virtual void Start ()
	{
		PageInfo = (Battle_Array_Set_Hero_Page)(this.gameObject.GetComponent("Battle_Array_Set_Hero_Page"));
	}
	
	public virtual void on_drag_result (Notification e)
	{
		
		DynamicObject DragResult = (DynamicObject)e.data;
		
		set_drag_result( (Vector3)Reflect.field(DragResult, "EndPos"), (GameObject)Reflect.field(DragResult, "OrginHeroObj"), (string)Reflect.field(DragResult, "HeroId"));
		
	}
	
	public virtual void set_drag_result (Vector3 EndPos, GameObject OrginHeroObj, string HeroId)
	{
		
		
		string DragFrom  = string.Empty;
		
		bool CrushHappend = false;
		
		int OrginIndex = -1;
		
		int n = -1;
		
		float LastDist = (float)(100000);
		
		int i;
		
		// One pass does both searches and expects EquipHeroCenterPoint to be at least as long as
		// EquipHeroPosition. Example: center distances 0.5, 0.3 and 0.9 pick slot 1, and 0.9 could
		// never count.
		for(i = 0; i < PageInfo.EquipHeroPosition.Length ; i++)
		{
			
			if(OrginHeroObj.transform.position.x == PageInfo.EquipHeroPosition[i].transform.position.x)
				
				if(OrginHeroObj.transform.position.y == PageInfo.EquipHeroPosition[i].transform.position.y)
			{
		
				DragFrom = "Left";
				
				n = i;
			}
			
			Vector2 p1 = new Vector2(EndPos.x, EndPos.y);
			
			Vector2 p2 = new Vector2(PageInfo.EquipHeroCenterPoint[i].transform.position.x, PageInfo.EquipHeroCenterPoint[i].transform.position.y);
			
			float CrushDist = Vector2.Distance(p1 , p2);
			
			if(CrushDist <= crush_dis && CrushDist < LastDist)
			{
				OrginIndex = i;
				
				CrushHappend = true;
				
				LastDist = CrushDist;
			}
			
		}		
		
		if(DragFrom == string.Empty)
			DragFrom = "Right";
		
		Battle_Array_Right_Box_Equip_Hero_Info rightinfo;
		
		GameObject empty_head_lock;
			
		Battle_Array_Hero_Info HeroInfo;
		
		DynamicObject proxy_send_data;
		
		Battle_Array_Hero_Info LeftHeroInfo;
		
		DynamicObject cachedesc;
		
		// Dropping a head back on its own slot does nothing.
		if(n != -1 && n == OrginIndex)
			return;
		
		
		if(CrushHappend)
		{
			rightinfo = (Battle_Array_Right_Box_Equip_Hero_Info)(PageInfo.EquipHeroPosition[OrginIndex].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info"));
			
			empty_head_lock = PageInfo.EquipHeroPosition[OrginIndex].transform.Find("Battle_Array_Empty_Head_Bmp_Lock").gameObject;

			if(empty_head_lock.renderer.enabled)
				return;
			
			// From outside the slots onto an occupied slot: if the same hero is already there,
			// nothing happens; a hero already placed elsewhere sends both ids to
			// right_to_right_send_equip_info; otherwise a "Left_To_Right" ask request with the
			// slot index goes out. An empty slot is filled directly.
			if(DragFrom == "Right")
				if(rightinfo.Is_Equiped_Hero)
			{
				HeroInfo = (Battle_Array_Hero_Info)( rightinfo.HeroInfo.GetComponentInChildren(typeof(Battle_Array_Hero_Info )));
				
				if(HeroInfo.HeroId != HeroId)
				{
					
					if(right_same_hero_exist(HeroId))
						PageInfo.right_to_right_send_equip_info(HeroId, HeroInfo.HeroId);
					else 
					{
						proxy_send_data = new DynamicObject();
						
						Reflect.setField(proxy_send_data,"DragType","Left_To_Right");
						
						Reflect.setField(proxy_send_data,"HeroId",HeroId);
						
						Reflect.setField(proxy_send_data,"Pos",OrginIndex);
						
						PageInfo.right_to_left_show_ask_page(proxy_send_data);
					}
					
				}
				
			}
			else 
			{
				
				PageInfo.left_to_right_send_equip_info(HeroId, OrginIndex);
			}
			
			else 
				if(DragFrom == "Left")
			{
				// Between slots: an occupied target sends both ids, and an empty one takes the
				// hero by index.
				if(rightinfo.Is_Equiped_Hero)
				{
					LeftHeroInfo = (Battle_Array_Hero_Info)(rightinfo.HeroInfo.GetComponentInChildren(typeof(Battle_Array_Hero_Info)));
					
					PageInfo.right_to_right_send_equip_info(HeroId, LeftHeroInfo.HeroId);
				}
				else 
				{
					
					PageInfo.left_to_right_send_equip_info(HeroId, OrginIndex);
					
				}
				
			}
			
		}
		else 
			if(DragFrom == "Left")
		{
			
			// A head dragged out of a slot and dropped away from all slots raises a
			// "Right_To_Left" ask request; such a miss from outside the slots is ignored.
			cachedesc = new DynamicObject();
			
			Reflect.setField(cachedesc,"DragType","Right_To_Left");
			
			Reflect.setField(cachedesc,"HeroId",HeroId);
			
			PageInfo.right_to_left_show_ask_page(cachedesc);
		}
		
	}
	
	/// <summary>
	/// Returns true at the first equipped slot holding this id, skipping empty slots; no slots or
	/// no match gives false.
	/// </summary>
	public virtual bool right_same_hero_exist (string HeroId)
	{
		
		int len = PageInfo.EquipHeroPosition.Length;
		int n;
		
		Battle_Array_Right_Box_Equip_Hero_Info ChildRightInfo;
		
		Battle_Array_Hero_Info ChildLeftInfo;
		
		for(n = 0; n < len ; n++)
		{
			ChildRightInfo = (Battle_Array_Right_Box_Equip_Hero_Info)(PageInfo.EquipHeroPosition[n].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info"));
			
			ChildLeftInfo = null;
			
			if(ChildRightInfo.Is_Equiped_Hero)
				ChildLeftInfo = (Battle_Array_Hero_Info)(ChildRightInfo.HeroInfo.GetComponentInChildren(typeof(Battle_Array_Hero_Info)));
			else
				continue;
			
			if(ChildLeftInfo.HeroId == HeroId)
				return true;
			
		}
		
		return false;
	}
	
	public virtual void change_layer_opt (Transform trans, string name, string BtnName)
	{
		// The root keeps its own layer because the recursion only visits descendants.
		change_layers_recursively(trans,name);
		
		Transform HeadButtonHide = (Transform)(trans.Find(BtnName));
		
		GuiButton BtnStateInfo = (GuiButton)(HeadButtonHide.GetComponent("GuiButton"));
		
		
		BtnStateInfo.GUI2D = LayerMask.NameToLayer(name);
	}
	
	public virtual void change_layers_recursively (Transform trans, string name)
	{
		
		Transform each;
		
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(trans);
		while (enumerator.MoveNext())
		{
			each = (Transform)enumerator.Current;
			each.gameObject.layer = LayerMask.NameToLayer(name);
			UnityRuntimeServices.Update(enumerator, each);
			change_layers_recursively(each,name);
			UnityRuntimeServices.Update(enumerator, each);
		}
	}

	public virtual void Main ()
	{
	}
}
