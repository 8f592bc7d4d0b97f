/*
 * Reacts to on_HxDiscountShopShowHide notifications. "show" raises the click layer to 1 and plays
 * the window's show animation. "hide" plays the hide animation, waits, resets the click layer to 0
 * and destroys the parent object.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class DiscountStoresShowHide : MonoBehaviour {

	public virtual void Awake() {
 		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDiscountShopShowHide");
	}

	public virtual IEnumerator on_HxDiscountShopShowHide(Notification e) {
		{
			var thingsName = Reflect.field(e.data, "EventThingsName");
			if(RuntimeServices.EqualityOperator(thingsName, "show")) {
				ClickLayer.NowClickLayer = 1;
				animation.Play("Windows_Show");
			} else {
				if(RuntimeServices.EqualityOperator(thingsName, "hide")) {
					animation.Play("Windows_Hide");
					// Waits for the length of the Animation component's default clip, so the
					// destroy below happens only after that long.
					yield return new WaitForSeconds(animation.clip.length);
					ClickLayer.NowClickLayer = 0;
					UnityEngine.Object.DestroyImmediate(this.transform.parent.gameObject);
				}
			}
		}
	}

	public virtual void Main() {
	}
}
