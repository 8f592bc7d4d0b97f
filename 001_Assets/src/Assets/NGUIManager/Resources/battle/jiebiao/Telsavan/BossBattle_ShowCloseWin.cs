/*
 * Shows or hides the boss battle window when an on_HxBossBattleShowClose notification arrives,
 * choosing the action by the event's EventThingsName.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BossBattle_ShowCloseWin : MonoBehaviour {
	
	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver (this,"on_HxBossBattleShowClose");
	}
	
	public virtual System.Collections.IEnumerator on_HxBossBattleShowClose (Notification e)
	{
		object data = e.data; 
		string name = Reflect.field(data,"EventThingsName") as string;
		
		if (name == "Show"){
			ClickLayer.NowClickLayer = 1;
			// Show only sets x back to 0, and y and z stay as they are. It plays no animation.
			Vector3 showPos = this.transform.localPosition;
			showPos.x = 0;
			this.transform.localPosition = showPos;
		} else if (name == "Hide"){
			this.animation.Play("Windows_Hide");
			// Waits one length of the default animation clip. ClickLayer returns to 0, and this
			// object and its parent are destroyed, only after the hide finishes.
			yield return new WaitForSeconds(this.animation.clip.length);
			ClickLayer.NowClickLayer = 0;
			Destroy(this.gameObject);
			Destroy(this.transform.parent.gameObject);
		}
	}
}
