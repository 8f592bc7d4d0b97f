/*
 * Moves its button to local y -30 on Awake and, when released, posts a fixed tip string to
 * system_tip_show_text.
 */
using System;
using UnityEngine;



[Serializable]
public class Strengthen_now_Button_Down_RT : MonoBehaviour
{


	public Strengthen_now_Button_Down_RT() {
	}

	public virtual void Awake() => transform.localPosition = new Vector3(transform.localPosition.x, -30f, transform.localPosition.z);
	public virtual void on_release() => NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>正在强化");
	
	public virtual void Main() {
	}
}
