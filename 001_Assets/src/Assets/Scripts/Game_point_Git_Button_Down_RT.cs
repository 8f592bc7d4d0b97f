/*
 * Handles the release of the gift panel's confirm button, using the state that
 * Game_Ponit_Git_Accept prepared during Init. On release it posts a "Done" click event to
 * main_on_event and hides the panel. It then tweens each slot in turn toward its stored target,
 * restores the saved click layer and destroys the panel clone.
 */
using UnityEngine;
using System.Collections;
using haxe.lang;

[System.Serializable]
public class Game_point_Git_Button_Down_RT : MonoBehaviour
{
	public Transform Game_Point_Gift;
	private Game_Ponit_Git_Accept Game_Ponit_Git_Accept_my;
	/// <summary>
	/// Lets the release sequence run only once; it is cleared at the start of the first release and
	/// never set again.
	/// </summary>
	private bool r_flag;
	
	// Use this for initialization
	public virtual void Awake ()
	{
		this.Game_Ponit_Git_Accept_my = ((Game_Ponit_Git_Accept) ((object) ((Component) this.Game_Point_Gift).GetComponent("Game_Ponit_Git_Accept")));
		this.r_flag = true;
	}
	
	public virtual IEnumerator on_release ()
	{
		if (this.r_flag) {
			int i = 0;
			this.r_flag = false;
			DynamicObject o = new DynamicObject();
			Reflect.setField(o, "EventType", "click");
			Reflect.setField(o, "EventNode", "GameMenu");
			Reflect.setField(o, "EventFrom", "UIPointGift");
			Reflect.setField(o, "EventThingsName", "Done");
			Reflect.setField(o, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", o);
			((Component) this.Game_Ponit_Git_Accept_my.Game_Point_Gift_child).animation.Play("function_Hide");
			yield return new WaitForSeconds(0.8f);
			i = 0;
			while ((i < this.Game_Ponit_Git_Accept_my.array_length)) {
				// Each slot's removal finishes before a 0.2 s pause, so three slots take about 3 ×
				// (0.4 + 0.2) = 1.8 s.
				yield return StartCoroutine_Auto(HxTransRemove(i));
				yield return new WaitForSeconds(0.2f);
				i++;
			}
			ClickLayer.NowClickLayer = this.Game_Ponit_Git_Accept_my.old_layer;
			Object.DestroyImmediate(GameObject.Find("Game_Point_Gift(Clone)"));
		}
	}
	
	public virtual IEnumerator HxTransRemove (int num)
	{
		TweenPositionObject tween = new TweenPositionObject();
		
		tween.totalTime = 0.5f;
		
		// Destination is the world position recorded for this slot during Init.
		tween.tweenValue = this.Game_Ponit_Git_Accept_my.Game_Point_Gift_v[num];
		UnityTween UnityTween = ((UnityTween) ((object) ((Component) this.Game_Ponit_Git_Accept_my.Game_Point_Gift_Pro[num]).GetComponent("UnityTween")));
		
		UnityTween.TweenPosition(tween);
		// After 0.4 s, shorter than the tween's 0.5 s total, the slot is moved to local y -30.
		yield return new WaitForSeconds(0.4f);
		Vector3 pos = this.Game_Ponit_Git_Accept_my.Game_Point_Gift_Pro[num].localPosition;
		
		pos.y = -30.0f;
		this.Game_Ponit_Git_Accept_my.Game_Point_Gift_Pro[num].localPosition = pos;
	}
	
	public virtual void Main ()
	{
	}
	
}
