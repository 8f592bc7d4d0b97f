/*
 * Holds a single public IsSelected flag for a tab button and has no behavior of its own.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_Button_TabStatus : MonoBehaviour
{
	public bool IsSelected;

	public FireFighting_Button_TabStatus()
	{
	}

	public virtual void Main()
	{
		return;
	}
}
