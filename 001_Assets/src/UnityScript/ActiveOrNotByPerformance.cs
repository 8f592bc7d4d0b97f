/*
 * Turns its GameObject off on Awake when Goals.iso_device_performance is "low", and on otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class ActiveOrNotByPerformance : MonoBehaviour {

	public virtual void Awake() {
		if(Goals.iso_device_performance == "low") {
			gameObject.active = false;
		} else {
			gameObject.active = true;
		}
	}

	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
