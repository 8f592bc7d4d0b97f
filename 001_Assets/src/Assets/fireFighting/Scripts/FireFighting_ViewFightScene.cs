/*
 * On release, reads FightUrl from the FireFighting_ReportItem on FightReport and posts it as the
 * parameter of a "View" click event on "main_on_event".
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_ViewFightScene : MonoBehaviour
{
	public Transform FightReport;

	public FireFighting_ViewFightScene()
	{
	}

	public virtual void on_release()
	{
		// FightReport must be assigned and must carry FireFighting_ReportItem; the URL is read at
		// click time, so later changes to it are picked up.
		FireFighting_ReportItem newFightReport = (FireFighting_ReportItem)this.FightReport.GetComponent("FireFighting_ReportItem");
		DynamicObject nowEventData = new DynamicObject();
		Reflect.setField(nowEventData, "EventType", "click");
		Reflect.setField(nowEventData, "EventNode", "FireFighting");
		Reflect.setField(nowEventData, "EventFrom", "UIFireFighting");
		Reflect.setField(nowEventData, "EventThingsName", "View");
		Reflect.setField(nowEventData, "EventParam", newFightReport.FightUrl);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", nowEventData);
	}

	public virtual void Main()
	{
		return;
	}
}
