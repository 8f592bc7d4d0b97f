/*
 * Posts a WatchHero request for one rank slot. sendName resolves RankId to a name from the
 * HeroicRank or JusticeRank list in the given info. on_release later posts a click event carrying
 * that name, a WindId of 18 and this object's world position. sendName must run before on_release,
 * or Name is sent as null.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WarCamp_ShowWin : MonoBehaviour
{
	/// <summary>
	/// One of Heroic1–3 or Justice1–3, where the digit picks entry 0, 1 or 2 of that list; for
	/// example, "Justice2" reads JusticeRank[1].Name. Any other value leaves RankName unchanged.
	/// </summary>
	public string RankId;

	/// <summary>
	/// Set only by sendName and read by on_release.
	/// </summary>
	private string RankName;

	public WarCamp_ShowWin()
	{
	}

	public virtual void on_release()
	{
		int windId = 18;
		global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
		// Id is always null in this payload.
		Reflect.setField(obj, "Id", null);
		Reflect.setField(obj, "Name", RankName);
		Reflect.setField(obj, "WindId", windId);
		global::haxe.lang.DynamicObject obj2 = new global::haxe.lang.DynamicObject();
		// The world position, not the local one, is copied axis by axis into a separate POS
		// object.
		Reflect.setField(obj2, "X", gameObject.transform.position.x);
		Reflect.setField(obj2, "Y", gameObject.transform.position.y);
		Reflect.setField(obj2, "Z", gameObject.transform.position.z);
		Reflect.setField(obj, "POS", obj2);
		global::haxe.lang.DynamicObject obj3 = new global::haxe.lang.DynamicObject();
		Reflect.setField(obj3, "EventType", "click");
		Reflect.setField(obj3, "EventNode", "WarCamp");
		Reflect.setField(obj3, "EventFrom", "UIWarCampWatch");
		Reflect.setField(obj3, "EventThingsName", "WatchHero");
		Reflect.setField(obj3, "EventParam", obj);
		// EventFrom is UIWarCampWatch here, unlike the UIWarCamp source that the other war-camp
		// buttons use.
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj3);
	}

	public virtual void sendName(object info)
	{
		object heroicRank = Reflect.field(info, "HeroicRank");
		object justiceRank = Reflect.field(info, "JusticeRank");
		// string.Empty + RankId turns a null RankId into "", which matches no branch.
		if ((string.Empty + RankId).Equals("Heroic1"))
		{
			object rankList = heroicRank;
			if (!(heroicRank is Array))
			{
				rankList = RuntimeServices.Coerce(rankList, typeof(Array));
			}
			// Each branch coerces the rank list to Array when needed and coerces the Name field to
			// string before storing it.
			object name = Reflect.field(HxArray.getChildByIndex((Array)rankList, 0), "Name");
			if (!(name is string))
			{
				name = RuntimeServices.Coerce(name, typeof(string));
			}
			RankName = (string)name;
		}
		else if ((string.Empty + RankId).Equals("Heroic2"))
		{
			object rankList = heroicRank;
			if (!(heroicRank is Array))
			{
				rankList = RuntimeServices.Coerce(rankList, typeof(Array));
			}
			object name = Reflect.field(HxArray.getChildByIndex((Array)rankList, 1), "Name");
			if (!(name is string))
			{
				name = RuntimeServices.Coerce(name, typeof(string));
			}
			RankName = (string)name;
		}
		else if ((string.Empty + RankId).Equals("Heroic3"))
		{
			object rankList = heroicRank;
			if (!(heroicRank is Array))
			{
				rankList = RuntimeServices.Coerce(rankList, typeof(Array));
			}
			object name = Reflect.field(HxArray.getChildByIndex((Array)rankList, 2), "Name");
			if (!(name is string))
			{
				name = RuntimeServices.Coerce(name, typeof(string));
			}
			RankName = (string)name;
		}
		else if ((string.Empty + RankId).Equals("Justice1"))
		{
			object rankList = justiceRank;
			if (!(justiceRank is Array))
			{
				rankList = RuntimeServices.Coerce(rankList, typeof(Array));
			}
			object name = Reflect.field(HxArray.getChildByIndex((Array)rankList, 0), "Name");
			if (!(name is string))
			{
				name = RuntimeServices.Coerce(name, typeof(string));
			}
			RankName = (string)name;
		}
		else if ((string.Empty + RankId).Equals("Justice2"))
		{
			object rankList = justiceRank;
			if (!(justiceRank is Array))
			{
				rankList = RuntimeServices.Coerce(rankList, typeof(Array));
			}
			object name = Reflect.field(HxArray.getChildByIndex((Array)rankList, 1), "Name");
			if (!(name is string))
			{
				name = RuntimeServices.Coerce(name, typeof(string));
			}
			RankName = (string)name;
		}
		else if ((string.Empty + RankId).Equals("Justice3"))
		{
			object rankList = justiceRank;
			if (!(justiceRank is Array))
			{
				rankList = RuntimeServices.Coerce(rankList, typeof(Array));
			}
			object name = Reflect.field(HxArray.getChildByIndex((Array)rankList, 2), "Name");
			if (!(name is string))
			{
				name = RuntimeServices.Coerce(name, typeof(string));
			}
			RankName = (string)name;
		}
	}

	public virtual void Main()
	{
	}
}
