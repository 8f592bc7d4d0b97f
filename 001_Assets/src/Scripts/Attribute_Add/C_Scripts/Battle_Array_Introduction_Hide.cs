/*
 * Closes the introduction page: on release it plays "DownWards" and, run as a coroutine, waits the
 * length of the Animation's default clip before handing clicks back to layer 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Battle_Array_Introduction_Hide : MonoBehaviour
{
	public GameObject IntroducePage;
	
	int ParentPageLayer;
	
	public Battle_Array_Introduction_Hide ()
	{
		ParentPageLayer = 1;
	}

	public virtual IEnumerator on_release ()
	{
		
		Animation animi = (Animation)(IntroducePage.GetComponent("Animation"));
		
		animi.Play("DownWards");
		
		yield return new WaitForSeconds(animi.clip.length);
		
		ClickLayer.NowClickLayer = ParentPageLayer;
	}
	
	public virtual void Main ()
	{
	}
}
