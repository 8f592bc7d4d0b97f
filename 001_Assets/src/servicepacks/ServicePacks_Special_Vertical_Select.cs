/*
 * Handles one entry of the special-instructions list. On release it finds ServicePacks_Init three
 * parents up, hides the four description blocks and shows the block named by urlStr. It also moves
 * the selection background to this entry's selectNum.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ServicePacks_Special_Vertical_Select : MonoBehaviour
{
	public int selectNum;
	/// <summary>
	/// Child name under the special-instructions clone to show. It is meant to be one of the four
	/// names in hideAll_contents.
	/// </summary>
	public String urlStr;
	public Transform ServicePacksObject;
	public ServicePacks_Init ServicePacksInitJs;

	public ServicePacks_Special_Vertical_Select ()
	{
		selectNum = 1;
	}

	public virtual void Awake ()
	{
	}

	public virtual void on_release ()
	{
		// Assumes this object sits exactly three levels below the panel that holds
		// ServicePacks_Init.
		ServicePacksInitJs = (ServicePacks_Init)transform.parent.parent.parent.GetComponent ("ServicePacks_Init");
		ServicePacksInitJs.game_set_figure_select (1);
		// All four blocks are hidden before the one named by urlStr is shown, so only that one
		// stays at y 0. A urlStr outside the four names leaves the others hidden as well.
		hideAll_contents ();
		ServicePacksInitJs.game_set_figure_select (selectNum);
		ServicePacksInitJs.set_gameobject_show_hide ("ServicePacks_Special_Instructions(Clone)/" + urlStr, true);
	}

	public virtual void hideAll_contents ()
	{
		ServicePacksInitJs.set_gameobject_show_hide ("ServicePacks_Special_Instructions(Clone)/heroZheKou1Des", false);
		ServicePacksInitJs.set_gameobject_show_hide ("ServicePacks_Special_Instructions(Clone)/heroZheKou2Des", false);
		ServicePacksInitJs.set_gameobject_show_hide ("ServicePacks_Special_Instructions(Clone)/huobingDes", false);
		ServicePacksInitJs.set_gameobject_show_hide ("ServicePacks_Special_Instructions(Clone)/zhuadingDes", false);
	}

	public virtual void Main ()
	{
	}
}
