/*
 * Shows a highlight renderer while the button is pressed and hides it on release, on release
 * outside, or on any "mission_btn_click" notification. A release inside also forwards to the
 * MissionLink on a sibling named "link", if that sibling exists.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
[Serializable]
public class Mission_Text_Btn_Bg_Click : MonoBehaviour
{
	public Mission_Text_Btn_Bg_Click()
	{
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "mission_btn_click");
	}
	public virtual void on_press()
	{
		gameObject.renderer.enabled = true;
	}
	public virtual void on_release()
	{
		gameObject.renderer.enabled = false;
		Transform _trans = transform.parent.Find("link");
		MissionLink _link = null;
		if (_trans != (UnityEngine.Object)null)
		{
			_link = (MissionLink)_trans.GetComponent("MissionLink");
		}
		if (_link != (UnityEngine.Object)null)
		{
			_link.on_release();
		}
	}
	public virtual void on_release_outside()
	{
		gameObject.renderer.enabled = false;
	}
	public virtual void mission_btn_click(Notification e)
	{
		gameObject.renderer.enabled = false;
	}
	public virtual void Main()
	{
	}
}
