/*
 * On release, posts the win/fail window close with no window id, then posts "on_fight_over" with
 * true, in that order.
 */
using UnityEngine;

[System.Serializable]
public class PanelClose : MonoBehaviour {
	
	public virtual void Start (){}
	
	public virtual void Update (){
	}
	
	public virtual void on_release (){
		NotificationCenter.DefaultCenter().PostNotification(this, "on_AniFight_WinFailWindows_close", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_fight_over", true ); 
	}
}
