/*
 * Fills four stat labels from the EventParam array of an on_HxGatherHeroAddExplain notification,
 * each prefixed with a plus sign. The indices are fixed: 3 for LifeText, 1 for AttackText, 2 for
 * GuardText and 4 for SpeedText, so index 0 is never read. For [x, 10, 20, 30, 40] the four labels
 * show +30, +10, +20 and +40.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class GatherHero_All_Add_Effect : MonoBehaviour
{
	public GameObject LifeText;

	public GameObject AttackText;

	public GameObject GuardText;

	public GameObject SpeedText;

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGatherHeroAddExplain");
	}

	public virtual void on_HxGatherHeroAddExplain(Notification e)
	{
		object obj = e.data;
		if (!(obj is DynamicObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
		}
		DynamicObject dynamicObject = (DynamicObject)obj;
		// When the parameter is not already an Array, it is coerced separately for each of the
		// four reads below.
		object obj2 = Reflect.field(dynamicObject, "EventParam");
		((TextMesh)((object)LifeText.GetComponent(typeof(TextMesh))) as TextMesh).text = RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)((!(obj2 is Array)) ? RuntimeServices.Coerce(obj2, typeof(Array)) : obj2), 3).ToString());
		((TextMesh)((object)AttackText.GetComponent(typeof(TextMesh))) as TextMesh).text = RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)((!(obj2 is Array)) ? RuntimeServices.Coerce(obj2, typeof(Array)) : obj2), 1).ToString());
		((TextMesh)((object)GuardText.GetComponent(typeof(TextMesh))) as TextMesh).text = RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)((!(obj2 is Array)) ? RuntimeServices.Coerce(obj2, typeof(Array)) : obj2), 2).ToString());
		((TextMesh)((object)SpeedText.GetComponent(typeof(TextMesh))) as TextMesh).text = RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)((!(obj2 is Array)) ? RuntimeServices.Coerce(obj2, typeof(Array)) : obj2), 4).ToString());
	}

	public virtual void Main()
	{
	}
}
