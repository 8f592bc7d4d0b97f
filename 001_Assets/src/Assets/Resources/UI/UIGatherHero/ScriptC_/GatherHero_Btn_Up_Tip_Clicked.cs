/*
 * Makes a set of buttons act as tabs. Releasing one posts its BtnName as
 * gather_hero_on_up_tip_btn_clicked, and every listening instance compares that name with its own.
 * The match swaps in TextMaterial[1] and shows itself; the rest switch to TextMaterial[0], hide
 * and stop there. The matching button then moves SkillPage to x = -1000, unless its name is
 * SkillShow, in which case it places SkillPage at SkillPageShowPos and calls set_skill_show_pos.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class GatherHero_Btn_Up_Tip_Clicked : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the unselected label material and index 1 the selected one; both slots must be
	/// filled, since each is assigned directly.
	/// </summary>
	public Material[] TextMaterial;

	public string BtnName;

	public Transform BtnText;

	public GameObject SkillPageShowPos;

	public GameObject SkillPage;

	/// <summary>
	/// Ensures the skill page's Show event goes out only on this instance's first SkillShow
	/// selection.
	/// </summary>
	private bool FirstInit;

	public GatherHero_Btn_Up_Tip_Clicked()
	{
		TextMaterial = new Material[2];
		BtnName = string.Empty;
		FirstInit = true;
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_on_up_tip_btn_clicked");
	}

	public virtual void on_release()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_on_up_tip_btn_clicked", BtnName);
	}

	public virtual void gather_hero_on_up_tip_btn_clicked(Notification e)
	{
		GatherHero_Btn_Up_Tip_Clicked gatherHero_Btn_Up_Tip_Clicked = this;
		object obj = e.data;
		if (!(obj is string))
		{
			obj = RuntimeServices.Coerce(obj, typeof(string));
		}
		string text = (string)obj;
		if (text == BtnName)
		{
			((Component)BtnText).renderer.material = TextMaterial[1];
			((Component)this).gameObject.renderer.enabled = true;
		}
		else
		{
			((Component)BtnText).renderer.material = TextMaterial[0];
			((Component)this).gameObject.renderer.enabled = false;
			return;
		}
		if (!(text == "SkillShow"))
		{
			int num = -1000;
			Vector3 localPosition = SkillPage.transform.localPosition;
			localPosition.x = num;
			SkillPage.transform.localPosition = localPosition;
			return;
		}
		if (FirstInit)
		{
			gatherHero_Btn_Up_Tip_Clicked.send_show_skill_page_message();
			FirstInit = false;
		}
		GatherHero_SkillExplain_CreateList gatherHero_SkillExplain_CreateList = (GatherHero_SkillExplain_CreateList)SkillPage.GetComponentInChildren(typeof(GatherHero_SkillExplain_CreateList));
		// Copies a localPosition, so the two objects line up only relative to their own parents.
		SkillPage.transform.localPosition = SkillPageShowPos.transform.localPosition;
		gatherHero_SkillExplain_CreateList.set_skill_show_pos();
	}

	private void send_show_skill_page_message()
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "GatherHero");
		Reflect.setField(dynamicObject, "EventThingsName", "Show");
		Reflect.setField(dynamicObject, "EventParam", null);
		Reflect.setField(dynamicObject, "EventFrom", "UISkillDes");
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}

	public virtual void Main()
	{
	}
}
