/*
 * Toggles the mission list by playing the parent's hide or show animation and telling the guide
 * whether to go next or back. It also keeps this object's flash animation and AnimationObj
 * renderer on only while the list is hidden and the last flash notification was true.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
[Serializable]
public class MissionListShowHide : MonoBehaviour
{
	public GameObject AnimationObj;
	/// <summary>
	/// Starts true, so the first release hides the list.
	/// </summary>
	private bool ListShow;
	private bool AnimationShow;
	public MissionListShowHide()
	{
		ListShow = true;
	}
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "main_window_right_mission_box_hide_btn_flash");
	}
	public virtual void on_release()
	{
		if (ListShow)
		{
			transform.parent.animation.Play("mission_list_hide");
			HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
			ListShow = false;
			if (AnimationShow)
			{
				animation.Play();
				AnimationObj.renderer.enabled = true;
			}
		}
		else
		{
			transform.parent.animation.Play("mission_list_show");
			HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_BACK);
			ListShow = true;
			animation.Stop();
			AnimationObj.renderer.enabled = false;
		}
	}
	public virtual void main_window_right_mission_box_hide_btn_flash(Notification e)
	{
		// The flag is stored even while the list is shown, so a later hide can start the flash.
		AnimationShow = RuntimeServices.UnboxBoolean(e.data);
		if (!ListShow && AnimationShow)
		{
			animation.Play();
			AnimationObj.renderer.enabled = true;
		}
		else
		{
			animation.Stop();
			AnimationObj.renderer.enabled = false;
		}
	}
	public virtual void Main()
	{
	}
}
