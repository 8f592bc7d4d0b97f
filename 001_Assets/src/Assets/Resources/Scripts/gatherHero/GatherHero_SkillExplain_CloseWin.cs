/*
 * On release, posts the up-tip-button notification with "SkillHide" as its data; the class keeps
 * no state.
 */
using System;

[System.Serializable]
public class GatherHero_SkillExplain_CloseWin : UnityEngine.MonoBehaviour {
	public GatherHero_SkillExplain_CloseWin()
	{
	}
	public virtual void on_release()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_on_up_tip_btn_clicked", "SkillHide");
	}
	public virtual void Main() {
	}
}
