/*
 * Writes escort list text into the ColorTextMain on colorFont_T when tong_escort_list_init
 * arrives, for example through a broadcast from the escort message handler.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Tong_Escort_Info_List_Init : MonoBehaviour
{
	public Transform colorFont_T;

	private ColorTextMain colorFont_txt;

	public virtual void Awake()
	{
		colorFont_txt = (ColorTextMain)colorFont_T.GetComponent(typeof(ColorTextMain));
	}

	public virtual void tong_escort_list_init(string _data)
	{
		// Null or empty text is ignored, so the previously shown text stays.
		if ( _data != null && _data != String.Empty)
		{
			colorFont_txt.change_text(_data);
		}
	}

	public virtual void Main()
	{
	}

	public Tong_Escort_Info_List_Init() { }
}
