/*
 * Moves this object to local z 20 whenever an on_HxFailurePageShow notification arrives, keeping x
 * and y. The notification data is not read.
 */
using System;
using UnityEngine;

[Serializable]
public class FailurePage_Show_Hide : MonoBehaviour {

	public virtual void Awake() {
 		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxFailurePageShow");
	}

	public virtual void on_HxFailurePageShow(Notification e) {
		int shown_z = 20;
		Vector3 shown_pos = transform.localPosition;
		shown_pos.z = shown_z;
		transform.localPosition = shown_pos;
	}

	public virtual void Main() {
	}
}
