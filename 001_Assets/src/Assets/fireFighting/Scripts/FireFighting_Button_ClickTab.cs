/*
 * On release, posts the string "Report" on "on_HxFireFightingTabWindow";
 * FireFighting_FightReportClose posts "Fight" on the same notification.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_Button_ClickTab : MonoBehaviour
{
	public int ButtonNum;

	public FireFighting_Button_ClickTab()
	{
	}

	public virtual void on_release()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxFireFightingTabWindow", "Report");
	}

	public virtual void Main()
	{
		return;
	}
}
