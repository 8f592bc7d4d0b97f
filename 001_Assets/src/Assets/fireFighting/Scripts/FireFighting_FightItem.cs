/*
 * Per-slot data written by FireFighting_3Rank_Init (slot index, color, player id and gang name)
 * and read by the click buttons.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_FightItem : MonoBehaviour
{
	public int Id;
	public string ShowColor;
	public string PlayerId;
	public string PlayerName;

	public FireFighting_FightItem()
	{
	}

	public virtual void Main()
	{
		return;
	}
}
