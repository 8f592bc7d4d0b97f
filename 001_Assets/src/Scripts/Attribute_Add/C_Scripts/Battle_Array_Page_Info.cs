/*
 * Holds slot counts: a shared maximum of six and a per-instance current count starting at six.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Page_Info : MonoBehaviour
{
	
	[NonSerialized]
	public static int MaxEquipHeroNum = 6;
	
	public int NowEquipHeroNum;
	public Battle_Array_Page_Info ()
	{
		NowEquipHeroNum = 6;
	}

	public virtual void Main ()
	{
	}
}
