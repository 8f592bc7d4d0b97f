/*
 * Holds one hero's id, type, current type and name for its button; each starts as an empty string
 * rather than null.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Hero_Info : MonoBehaviour
{
	public string HeroId;
	public string HeroType;
	public string HeroCurrenType;
	public string HeroName;
	
	public Battle_Array_Hero_Info ()
	{
		HeroId = string.Empty;
		
		HeroType = string.Empty;
		
		HeroCurrenType = string.Empty;
		
		HeroName = string.Empty;
	}

	public virtual void Main ()
	{
	}
}
