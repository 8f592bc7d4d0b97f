/*
 * Holds a fight report's FightUrl, which FireFighting_ViewFightScene sends as the View event
 * parameter.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_ReportItem : MonoBehaviour
{
	public string FightUrl;

	public FireFighting_ReportItem()
	{
	}

	public virtual void Main()
	{
		return;
	}
}
