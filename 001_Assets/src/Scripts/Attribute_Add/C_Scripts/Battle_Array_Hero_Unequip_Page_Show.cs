/*
 * Stands between a lineup drag and its effect, optionally asking the player to confirm first. On
 * "battle_array_hero_unequip_page_show" it keeps the drag data and either moves the page on screen
 * or, when the shared BattleArrayAskPageShow flag is off, forwards the request at once. Pressing
 * the page's button forwards the same request, hides the page and restores click layer 1.
 * PageShowPosObj must be set before Awake.
 */
using System;
using UnityEngine;
using Boo.Lang;
using haxe.lang;

[Serializable]
public class Battle_Array_Hero_Unequip_Page_Show : MonoBehaviour
{
	
	string HeroId;
	
	int CurPageLayer;
	
	int ParentLayer;
	
	DynamicObject DragInfo;
	
	public GameObject BtnNo;
	
	public GameObject Parent_Obj;
	
	public GameObject NeverShowObj;
	
	public GameObject PageShowPosObj;
	
	Vector3 PageShowPos;
	
	Vector3 PageHidePos;
	public Battle_Array_Hero_Unequip_Page_Show ()
	{
		CurPageLayer = 4;
		
		ParentLayer = 1;
	}

	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"battle_array_hero_unequip_page_show");
		
		PageShowPos = PageShowPosObj.transform.position;
		
		PageHidePos = new Vector3(-1000,-1000,-1000);
	}
	
	public virtual void on_release ()
	{
		bool t = true;
		
		// A visible NeverShowObj turns the confirmation off for later drags by clearing the shared
		// flag.
		if(NeverShowObj.renderer.enabled == t)
			Battle_Array_Unequip_Ask_Page_Show.BattleArrayAskPageShow = false;
		else 
			Battle_Array_Unequip_Ask_Page_Show.BattleArrayAskPageShow = true;
		
		string DragType = (string)Reflect.field(DragInfo, "DragType");
		
		// "Left_To_Right" posts the whole drag data as "left_to_right_replace_hero",
		// "Right_To_Left" posts only the hero id as "right_to_left_send_equip_info", and any other
		// type posts nothing.
		if(DragType == "Left_To_Right")
			NotificationCenter.DefaultCenter().PostNotification(this, "left_to_right_replace_hero", DragInfo);
			
		else if(DragType == "Right_To_Left")
			NotificationCenter.DefaultCenter().PostNotification(this, "right_to_left_send_equip_info", HeroId);
		
		set_page_visible(false);
		
		ClickLayer.NowClickLayer = ParentLayer;
	}
	
	public virtual void battle_array_hero_unequip_page_show (Notification e)
	{
		DragInfo = (DynamicObject)e.data;
		
		string DragType = (string)Reflect.field(DragInfo, "DragType");
		
		HeroId = (string)Reflect.field(DragInfo, "HeroId");
		
		if(Battle_Array_Unequip_Ask_Page_Show.BattleArrayAskPageShow)
		{
			ClickLayer.NowClickLayer = CurPageLayer;
			set_page_visible(true);
		}
		else
		{
			if(DragType == "Left_To_Right")
				NotificationCenter.DefaultCenter().PostNotification(this, "left_to_right_replace_hero", e.data);
			else if(DragType == "Right_To_Left")
				NotificationCenter.DefaultCenter().PostNotification(this, "right_to_left_send_equip_info", HeroId);
		}
	}
	
	public virtual void set_page_visible (bool _visible)
	{
		
		if(_visible)
			Parent_Obj.transform.position = PageShowPos;
		else 
			Parent_Obj.transform.position = PageHidePos;
	}
	
	public virtual void Main ()
	{
	}
}
