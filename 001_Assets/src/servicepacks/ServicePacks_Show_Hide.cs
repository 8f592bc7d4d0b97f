/*
 * Plays the panel's show or hide animation when on_HxServicePacksShowClose is posted. "Show" sets
 * ClickLayer.NowClickLayer to 1. "Hide" waits for the hide clip's length, resets the click layer
 * to 0 and destroys this object's parent.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ServicePacks_Show_Hide : MonoBehaviour
{
	public ServicePacks_Show_Hide ()
	{
	}

	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter ().AddObserver (this, "on_HxServicePacksShowClose");
	}

	public virtual IEnumerator on_HxServicePacksShowClose (Notification e)
	{
		object Things = Reflect.field (e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator (Things, "Show")) {
			ClickLayer.NowClickLayer = 1;
			animation.Play ("Windows_Show");
		} else if (RuntimeServices.EqualityOperator (Things, "Hide")) {
			animation.Play ("Windows_Hide");
			// The parent is destroyed only after the hide clip's full length, so the animation
			// finishes first.
			yield return new WaitForSeconds (animation ["Windows_Hide"].clip.length);
			ClickLayer.NowClickLayer = 0;
			DestroyImmediate (transform.parent.gameObject);
		}
	}

	public virtual void Main ()
	{
	}
}
