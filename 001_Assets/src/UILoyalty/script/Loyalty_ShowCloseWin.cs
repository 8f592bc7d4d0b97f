/*
 * Shows or hides the window on notification. Show sets ClickLayer.NowClickLayer to 1 and plays
 * Windows_Show. Hide plays Windows_Hide, then resets the layer to 0 and destroys the object.
 */
using UnityEngine;
using System;
using System.Collections;
using haxe.lang;

[Serializable]
public class Loyalty_ShowCloseWin : MonoBehaviour {
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxLoyaltyShowClose");
	}
	
	public virtual IEnumerator on_HxLoyaltyShowClose(Notification e) {
		object _Ntype = Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_Ntype, "Show")) {
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Show");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_Ntype, "Hide")) {
			animation.Play("Windows_Hide");
			// Waits for the length of the animation's default clip, so the layer reset and
			// destruction come after that time.
			yield return new WaitForSeconds(animation.clip.length);
			ClickLayer.NowClickLayer = 0;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Main() {}
}
