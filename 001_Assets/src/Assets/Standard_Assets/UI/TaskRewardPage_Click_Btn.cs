/*
 * Handles a press on the task reward page. CheckInfo posts a Market event that carries the id
 * stored by set_id. Any other ClickName spawns the reward effect, starts its animation and posts a
 * tip text. It then moves the page out of view, waits one second, destroys the page and posts a
 * ClosePanel event.
 */
using System;
using System.Collections;

[Serializable]
public class TaskRewardPage_Click_Btn : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform Parent_T;

	public UnityEngine.Transform GetRewardEffect;

	public UnityEngine.Transform GetRewardPic;

	public string                ClickName;

	/// <summary>
	/// Stays null until set_id runs, which TaskRewardPage_Accept does on Init.
	/// </summary>
	private string sendId;

	public virtual  IEnumerator on_release()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		if (this.ClickName == "CheckInfo")
		{
			Reflect.setField(ev, "EventNode", "Market");
			Reflect.setField(ev, "EventFrom", "UIMarket");
			Reflect.setField(ev, "EventThingsName", this.ClickName);
			Reflect.setField(ev, "EventParam", sendId);
		}
		else
		{
			ClickLayer.NowClickLayer = 0;
			UnityEngine.GameObject effect = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(GetRewardEffect)).gameObject;
			TaskRewardEffect_Animation_Play effect_js = (TaskRewardEffect_Animation_Play)effect.GetComponent("TaskRewardEffect_Animation_Play");
			// ReceivePic must be set before the notification below, because the effect spawns it
			// when PlayTaskRewardAnimation arrives. The effect's Awake registers it as an observer
			// during Instantiate.
			effect_js.ReceivePic = GetRewardPic.gameObject;
			NotificationCenter.DefaultCenter().PostNotification(this, "PlayTaskRewardAnimation", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>成功装备到上阵伙伴身上！");
			Reflect.setField(ev, "EventNode", "ManageUI");
			Reflect.setField(ev, "EventFrom", "UITaskReward");
			Reflect.setField(ev, "EventThingsName", "ClosePanel");
			Reflect.setField(ev, "EventParam", null);
			// The page leaves the view at once but is destroyed only after the one-second wait.
			Parent_T.transform.localPosition = new UnityEngine.Vector3(1000, 1000, 1000);
			yield return new UnityEngine.WaitForSeconds(1);
			UnityEngine.Object.Destroy(Parent_T.gameObject);
		}
		// Both branches end here; in the reward branch the event is posted only after the wait and
		// the Destroy call.
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
	}

	public virtual  void  set_id( string _id  )
	{
		this.sendId = _id;
	}

	public virtual  void  Main()
	{
		return;
	}
}
