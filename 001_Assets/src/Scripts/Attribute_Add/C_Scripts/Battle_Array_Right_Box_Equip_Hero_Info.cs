/*
 * Holds per-slot state: a position index that is -1 until set, an equipped flag, and the hero's
 * info object.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Right_Box_Equip_Hero_Info : MonoBehaviour
{
	public int HeroPosition;
	
	public bool Is_Equiped_Hero;
	
	public GameObject HeroInfo;
	
	public Battle_Array_Right_Box_Equip_Hero_Info ()
	{
		HeroPosition = -1;
	}

	public virtual void Main ()
	{
	}
}
