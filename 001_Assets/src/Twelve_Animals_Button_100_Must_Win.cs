/*
 * When released, posts a system_tip_show_text notification carrying a styled tip string.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Button_100_Must_Win : MonoBehaviour
{
	public virtual void on_release ()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>" + "此功能暂未开放，敬请期待！");
	}
}
