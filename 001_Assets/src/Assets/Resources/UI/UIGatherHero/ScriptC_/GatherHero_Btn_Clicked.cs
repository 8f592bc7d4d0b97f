/*
 * When a gather-hero button is released, posts a main_on_event click notification, but only while
 * the button is visible and its label uses the Yellow_Text material. EventThingsname picks the
 * event name. Buy also instantiates the GatherBuyHero prefab. Strengthen becomes StarUp with an
 * UpgradeStar effect when the label reads 提升霸气, and StrengthHero otherwise.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class GatherHero_Btn_Clicked : MonoBehaviour
{
	public Transform BtnText;

	public string EventThingsname;

	public Transform UpgradeStar;

	public Transform GatherBuyHero;

	public GatherHero_Btn_Clicked()
	{
		EventThingsname = string.Empty;
	}

	public virtual void on_release()
	{
		// Unity gives an instanced material a " (Instance)" suffix, so this compares against the
		// label's material copy.
		if (((Component)this).gameObject.renderer.enabled && ((UnityEngine.Object)((Component)BtnText).renderer.material).name == "Yellow_Text (Instance)")
		{
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventNode", "GatherHero");
			Reflect.setField(dynamicObject, "EventFrom", "UIGatherHero");
			Reflect.setField(dynamicObject, "EventParam", null);
			if (EventThingsname == "Buy")
			{
				UnityEngine.Object.Instantiate(GatherBuyHero);
				Reflect.setField(dynamicObject, "EventThingsName", "Buy");
			}
			else
			{
				if (EventThingsname == "Gather")
				{
					Reflect.setField(dynamicObject, "EventThingsName", "Gather");
				}
				else if (EventThingsname == "Strengthen")
				{
					if (((TextMesh)((Component)BtnText).GetComponent(typeof(TextMesh)) as TextMesh).text.Equals("提升霸气"))
					{
						Reflect.setField(dynamicObject, "EventThingsName", "StarUp");
						UnityEngine.Object.Instantiate(UpgradeStar);
					}
					else
					{
						Reflect.setField(dynamicObject, "EventThingsName", "StrengthHero");
					}
				}
			}
			// An EventThingsname that matches no branch still posts, with EventThingsName left
			// unset.
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
	}

	public virtual void Main()
	{
	}
}
