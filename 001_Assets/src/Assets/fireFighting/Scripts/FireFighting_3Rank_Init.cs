/*
 * Builds a three-slot ranking panel. Start clones the PersonItemCls prefab three times under this
 * object at fixed local positions, and InitWithVO later fills those clones from an array of info
 * records. For each record, InitWithVO copies the ids and color into the clone's
 * FireFighting_FightItem and passes the model, nickname and wing data to preparePersonPref. It
 * then writes the camp name through showCampName and fills the copper, level and fight-force text
 * meshes. Start must have run before InitWithVO reaches its loop, because the loop indexes
 * PersonItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class FireFighting_3Rank_Init : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned once per slot; each clone needs FireFighting_FightItem,
	/// FireFighting_prefabPersonPanel_Init and the named text children that InitWithVO looks up.
	/// </summary>
	public Transform PersonItemCls;
	
	/// <summary>
	/// Only index 0 is read, as the fight-force text material for a "Red" entry.
	/// </summary>
	public Material[] TextMaterials;
	/// <summary>
	/// The three clones, indexed by slot 0 to 2 and filled in Start.
	/// </summary>
	private Transform[] PersonItems;

	public FireFighting_3Rank_Init()
	{
	}

	public virtual void Start()
	{
		this.PersonItems = new Transform[3];
		this.PersonItems[0] = ((Transform)UnityEngine.Object.Instantiate(this.PersonItemCls));
		this.PersonItems[1] = ((Transform)UnityEngine.Object.Instantiate(this.PersonItemCls));
		this.PersonItems[2] = ((Transform)UnityEngine.Object.Instantiate(this.PersonItemCls));
		this.PersonItems[0].parent = this.gameObject.transform;
		this.PersonItems[1].parent = this.gameObject.transform;
		this.PersonItems[2].parent = this.gameObject.transform;
		// Slot 0 is centred between slot 1 on the left and slot 2 on the right, and sits lower (y
		// 2.35 against about 2.53); all three share the same z.
		this.PersonItems[0].localPosition = new Vector3(3.190441f, 2.348597f, 0.5478516f);
		this.PersonItems[1].localPosition = new Vector3(1.579515f, 2.527053f, 0.5478516f);
		this.PersonItems[2].localPosition = new Vector3(4.913567f, 2.528127f, 0.5478516f);
	}

	public virtual IEnumerator InitWithVO(object info_array)
	{
		// Nothing is filled until the next frame.
		yield return null;
		Transform newSubFightItem = null;
		object info = null;
		FireFighting_FightItem fightItem = null;
		Transform gangTrans = null;
		TextMesh gangTextMesh = null;
		Transform copperTrans = null;
		TextMesh copperTextMesh = null;
		Transform levelTrans = null;
		TextMesh levelTextMesh = null;
		Transform FightingForceTrans = null;
		TextMesh FightingForceTextMesh = null;
		Transform receiveTrans = null;
		int i = 0;
		// Stops at the shorter of the array length and three. A two-record array fills slots 0 and
		// 1 only, extra records are ignored, and an empty array changes nothing.
		while (i < HxArray.getLength((Array)((Array)info_array)) && i < 3)
		{
			newSubFightItem = this.PersonItems[i].transform;
			info = HxArray.getChildByIndex((Array)((Array)info_array), i);
			fightItem = (FireFighting_FightItem)newSubFightItem.GetComponent("FireFighting_FightItem");
			// Id is the slot index, not a value taken from the record.
			fightItem.Id = i;
			fightItem.ShowColor = (Reflect.@field(info, "ShowColor") as string);
			fightItem.PlayerId = (Reflect.@field(info, "PlayerId") as string);
			// PlayerName comes from the Gang field, the same text shown as the camp name.
			fightItem.PlayerName = (Reflect.@field(info, "Gang") as string);
			this.preparePersonPref(((Component)newSubFightItem).gameObject, (Reflect.@field(info, "Model") as string), i, Reflect.@field(info, "FightNameVo"), Reflect.@field(info, "Wing"));
			gangTrans = newSubFightItem.FindChild("FireFighting_PersName");
			// Camp must unbox to an int; showCampName only renders 0, 1 and 2.
			int camp = (int)(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(info, "Camp")));
			string gang = (Std.@string(Reflect.@field(info, "Gang")) as string);
			string showColor = (Reflect.@field(info, "ShowColor") as string);
			this.showCampName(((Component)gangTrans).gameObject, camp, gang, showColor);
			copperTrans = newSubFightItem.FindChild("FireFighting_Text_Copper_Value");
			copperTextMesh = (TextMesh)((Component)copperTrans).gameObject.GetComponent(typeof(TextMesh));
			copperTextMesh.text = (Std.@string(Reflect.@field(info, "Copper")) as string);
			levelTrans = newSubFightItem.FindChild("FireFighting_Text_Level_Value");
			levelTextMesh = (TextMesh)((Component)levelTrans).gameObject.GetComponent(typeof(TextMesh));
			levelTextMesh.text = ("Lv" + (Std.@string(Reflect.@field(info, "Level")) as string));
			FightingForceTrans = newSubFightItem.FindChild("FireFighting_Text_FightingForce_Value");
			FightingForceTextMesh = (TextMesh)((Component)FightingForceTrans).gameObject.GetComponent(typeof(TextMesh));
			FightingForceTextMesh.text = (Std.@string(Reflect.@field(info, "FightForce")) as string);
			// The FireFighting_Button_Dekaron child is re-enabled on every fill, so the button is
			// shown unless the color check below hides it.
			receiveTrans = newSubFightItem.FindChild("FireFighting_Button_Dekaron");
			((Component)receiveTrans).active = true;
			// Red swaps the fight-force material and keeps the button, Yellow or Black hide the
			// button, and any other color keeps the defaults.
			if (showColor == "Red")
			{
				((Component)((MeshRenderer)((Component)FightingForceTrans).gameObject.GetComponent(typeof(MeshRenderer)))).renderer.material = this.TextMaterials[0];
			}
			else if (showColor == "Yellow" || showColor == "Black")
			{
				((Component)receiveTrans).active = false;
			}
			i++;
		}
	}

	/// <summary>
	/// Writes the gang text into the ColorTextMain on _gameObj behind a color tag chosen by camp. A
	/// Yellow entry also gets its own tag in front of the gang name. For any camp other than 0, 1
	/// or 2, the text is left unchanged.
	/// </summary>
	public virtual void showCampName(GameObject _gameObj, int _camp, string _gang, string _showColor)
	{
		ColorTextMain newColorTextMain = (ColorTextMain)_gameObj.GetComponent("ColorTextMain");
		newColorTextMain.TextChangeDynamic = true;
		string showGang = null;
		if (_showColor == "Yellow")
		{
			showGang = ("<s:0.042><c:ffff00>" + _gang);
		}
		else
		{
			showGang = _gang;
		}
		if (_camp == 0)
		{
			// Example: camp 0, color Yellow and gang "A" give
			// "<s:0.042><c:ffffff><s:0.042><c:ffff00>A", so the inner yellow tag follows the
			// camp's tag.
			newColorTextMain.change_text("<s:0.042><c:ffffff>" + showGang);
		}
		else if (_camp == 1)
		{
			// Camps 1 and 2 also insert a fixed label and an asterisk before the gang name.
			newColorTextMain.change_text("<s:0.042><c:00c8ff>海军*" + showGang);
		}
		else if (_camp == 2)
		{
			newColorTextMain.change_text("<s:0.042><c:00ff00>海贼*" + showGang);
		}
	}

	/// <summary>
	/// Clears the previous figure first, then loads the named model with CrownIndex as the slot
	/// index, then applies nicknames and wing data, in that order.
	/// </summary>
	public virtual void preparePersonPref(GameObject items, string prefabName, int CrownIndex, object FightNameArr, object KnightVO)
	{
		FireFighting_prefabPersonPanel_Init newFireFighting_prefabPersonPanel_Init = null;
		newFireFighting_prefabPersonPanel_Init = (FireFighting_prefabPersonPanel_Init)items.GetComponent("FireFighting_prefabPersonPanel_Init");
		newFireFighting_prefabPersonPanel_Init.ClearStandMan();
		newFireFighting_prefabPersonPanel_Init.InitObject(prefabName, CrownIndex);
		newFireFighting_prefabPersonPanel_Init.SetNickNames(FightNameArr);
		newFireFighting_prefabPersonPanel_Init.SetWing(KnightVO);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
		return;
	}
}
