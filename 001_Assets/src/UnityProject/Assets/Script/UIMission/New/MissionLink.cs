/*
 * Stores a link type and value, and on release posts them as a LinkType/LinkValue object under the
 * notification name in LinkFunc. LinkType defaults to "Mission_Link"; MissionGetAllInfo overrides
 * both fields on completion buttons.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
[Serializable]
public class MissionLink : MonoBehaviour
{
	public string LinkFunc;
	public string LinkType;
	private string Link;
	public MissionLink()
	{
		LinkType = "Mission_Link";
	}
	public virtual void set_link_type(string _v)
	{
		LinkType = _v;
	}
	public virtual void set_link(string _v)
	{
		Link = _v;
	}
	public virtual void on_release()
	{
		DynamicObject _sendO = new DynamicObject();
		Reflect.setField(_sendO, "LinkType", LinkType);
		Reflect.setField(_sendO, "LinkValue", Link);
		NotificationCenter.DefaultCenter().PostNotification(this, LinkFunc, _sendO);
	}
	public virtual void Main()
	{
	}
}
