/*
 * Handles a release on one of the TianMing panel's buttons, chosen by ButtonName. Plus and Minus
 * only step the number shown in ShowText, keeping it between 0 and the value read from the sibling
 * TianMing_Cur_Value text. Upgrade, Close and CheckInfo post main_on_event with a click payload,
 * and Upgrade also carries the stepped number.
 */
using System;
using UnityEngine;

[Serializable]
public class TianMing_OnClick : MonoBehaviour
{
	public string ButtonName;

	public GameObject ShowText;

	public virtual void  on_release()
	{
		int num;
		// This is the upper bound for Plus; for example, with 5 shown here, ShowText can rise to 5
		// but no further.
		TextMesh levelText = (TextMesh) transform.parent.Find("TianMing_Cur_Value").GetComponent(typeof(TextMesh));
		num = UnityScript.Lang.UnityBuiltins.parseInt(levelText.text);
		haxe.lang.DynamicObject eventParam = new haxe.lang.DynamicObject();
		Reflect.setField(eventParam, "EventType", "click");
		Reflect.setField(eventParam, "EventNode", "TianMing");
		Reflect.setField(eventParam, "EventFrom", "UITianMing");
		// Stays null unless Upgrade replaces it below.
		Reflect.setField(eventParam, "EventParam", null);
		if ((ButtonName == "Plus"))
		{
			TextMesh tmText = (TextMesh) ShowText.GetComponent(typeof(TextMesh));
			int val = UnityScript.Lang.UnityBuiltins.parseInt(tmText.text);
			if (val < num)
			{
				val++;
				((TextMesh) tmText.GetComponent(typeof(TextMesh))).text = val.ToString();
			}
		}
		else
		{
			if ((ButtonName == "Minus"))
			{
				TextMesh tmText2 = (TextMesh) ShowText.GetComponent(typeof(TextMesh));
				int val2 = UnityScript.Lang.UnityBuiltins.parseInt(tmText2.text);
				// Minus stops at 0, so the value never goes negative.
				if (val2 > 0)
				{
					val2--;
					((TextMesh) tmText2.GetComponent(typeof(TextMesh))).text = val2.ToString();
				}
			}
			else
			{
				if ((ButtonName == "Upgrade"))
				{
					TextMesh nowText = (TextMesh) ShowText.GetComponent(typeof(TextMesh));
					int nowVal = UnityScript.Lang.UnityBuiltins.parseInt(nowText.text);
					haxe.lang.DynamicObject nowData = new haxe.lang.DynamicObject();
					// The chosen amount goes out nested as EventParam.num.
					Reflect.setField(nowData, "num", nowVal);
					Reflect.setField(eventParam, "EventParam", nowData);
					Reflect.setField(eventParam, "EventThingsName", "Upgrade");
					NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventParam);
				}
				else
				{
					if ((ButtonName == "Close"))
					{
						Reflect.setField(eventParam, "EventThingsName", "Hide");
						NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventParam);
					}
					else
					{
						// A ButtonName that matches none of the five names posts nothing.
						if ((ButtonName == "CheckInfo"))
						{
							Reflect.setField(eventParam, "EventThingsName", "CheckInfo");
							NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventParam);
						}
					}
				}
			}
		}
	}

	public new virtual void  Main()
	{
	}
}
