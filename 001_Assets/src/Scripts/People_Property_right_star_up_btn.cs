/*
 * On release, reads HeroId and starLv from the people_property_right component on
 * People_property_right_Transform. It spawns the UpgradeStar prefab while starLv is below 3, then
 * posts a StarUpClick main_on_event carrying the hero id as EventParam.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class People_Property_right_star_up_btn : MonoBehaviour
{
	public Transform People_property_right_Transform;

	public Transform UpgradeStar;

	public People_Property_right_star_up_btn()
	{
	}

	public virtual void on_release()
	{
		string EventParam = null;
		people_property_right rightPanel = (people_property_right)this.People_property_right_Transform.gameObject.GetComponent("people_property_right");
		EventParam = rightPanel.HeroId;
		// At starLv 3 or higher, no star effect is spawned, but the click event is still posted.
		if (rightPanel.starLv < 3)
		{
			Transform starPrefab = this.UpgradeStar;
			UnityEngine.Object.Instantiate(starPrefab);
		}
		DynamicObject initWith = new DynamicObject();
		Reflect.setField(initWith, "EventType", "click");
		Reflect.setField(initWith, "EventNode", "PeopleProperty");
		Reflect.setField(initWith, "EventFrom", "UIPeoplePropertyRight");
		Reflect.setField(initWith, "EventThingsName", "StarUpClick");
		Reflect.setField(initWith, "EventParam", EventParam);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", initWith);
	}

	public virtual void Main()
	{
	}
}
