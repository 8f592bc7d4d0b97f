/*
 * Releasing this button posts "battle_array_hero_unequip_page_hide" with no data; nothing here
 * hides anything directly.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Hero_Unequip_Page_Close : MonoBehaviour
{
	
	public Battle_Array_Hero_Unequip_Page_Close ()
	{
	}

	public virtual void on_release ()
	{
		
		NotificationCenter.DefaultCenter().PostNotification(this,"battle_array_hero_unequip_page_hide",null);
	}
	
	public virtual void Main ()
	{
	}
}
