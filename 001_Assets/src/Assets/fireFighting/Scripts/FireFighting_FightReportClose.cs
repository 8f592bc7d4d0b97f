/*
 * On release, posts the string "Fight" on "on_HxFireFightingTabWindow"; Start and Update do
 * nothing.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_FightReportClose : MonoBehaviour
{
	public FireFighting_FightReportClose()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void on_release()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxFireFightingTabWindow", "Fight");
	}

	public virtual void Main()
	{
		return;
	}
}
