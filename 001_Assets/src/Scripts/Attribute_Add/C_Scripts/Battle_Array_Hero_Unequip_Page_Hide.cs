/*
 * Hides the unequip page on release by moving Parent_Obj far off to (-1000, -1000, -1000) and
 * handing clicks back to layer 1.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Hero_Unequip_Page_Hide : MonoBehaviour
{
	
	Vector3 PageHidePos;
	
	int CurPageLayer;
	
	int ParentLayer;
	
	public GameObject Parent_Obj;
	
	public Battle_Array_Hero_Unequip_Page_Hide ()
	{
		PageHidePos = new Vector3(-1000,-1000,-1000);
		
		CurPageLayer = 4;
		
		ParentLayer = 1;
	}

	public virtual void on_release ()
	{
		
		Parent_Obj.transform.position = PageHidePos;
		
		ClickLayer.NowClickLayer = ParentLayer;
	}
	
	public virtual void Main ()
	{
	}
}
