/*
 * Opens the introduction page: release moves clicks to layer 3 first, then plays the page's
 * "UpWards" animation.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Introduction_Show : MonoBehaviour
{
	
	public GameObject IntroducePage;
	
	int CurPageLayer;
	
	public Battle_Array_Introduction_Show ()
	{
		CurPageLayer = 3;
	}

	public virtual void on_release ()
	{
		
		ClickLayer.NowClickLayer = CurPageLayer;
		
		Animation animi = (Animation)(IntroducePage.GetComponent("Animation"));
		
		animi.Play("UpWards");
	}
	
	public virtual void Main ()
	{
	}
}
