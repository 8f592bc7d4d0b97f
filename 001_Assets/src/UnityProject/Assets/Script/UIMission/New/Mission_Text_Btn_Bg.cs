/*
 * Rebuilds a click background behind this colour text each time the text finishes building. Any
 * previous background is destroyed, and a new copy of Mission_Click_Back is scaled in y to the
 * text height. It is then parented here at a fixed local offset.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
using Object=UnityEngine.Object;
[Serializable]
public class Mission_Text_Btn_Bg : MonoBehaviour
{
	private float TaskGap = 0.08f;
	public GameObject Mission_Click_Back;
	private GameObject Mission_Link_Back;
	private float Mission_Click_Back_height = 1;
	public Mission_Text_Btn_Bg()
	{
		TaskGap = 0.08f;
		Mission_Click_Back_height = 1;
	}
	public virtual void on_color_text_create_complete()
	{
		if (Mission_Link_Back != (UnityEngine.Object)null)
		{
			Object.DestroyImmediate(Mission_Link_Back);
		}
		ColorTextMain _txt = (ColorTextMain)gameObject.GetComponent("ColorTextMain");
		float _fTotalHeight = _txt.FontTotalHeight;
		// Example: text height 0.5 with Mission_Click_Back_height 1 and a prefab y scale of 2
		// gives 1.0, and adding TaskGap makes the y scale 1.08.
		float _scaleChange = _fTotalHeight / Mission_Click_Back_height * Mission_Click_Back.transform.localScale.y;
		Mission_Link_Back = (GameObject)Object.Instantiate(Mission_Click_Back);
		Mission_Link_Back.transform.localScale = new Vector3(Mission_Link_Back.transform.localScale.x, _scaleChange + TaskGap, Mission_Link_Back.transform.localScale.z);
		Mission_Link_Back.transform.parent = transform;
		Mission_Link_Back.transform.localPosition = new Vector3(-0.02f, -0.95f * TaskGap, 0.5f);
	}
	public virtual void Main()
	{
	}
}
