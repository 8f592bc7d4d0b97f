/*
 * Stops the default animation at start, waits Sec seconds, then plays it again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AniDelatePlay : MonoBehaviour {

	public float Sec;

	public virtual IEnumerator Start() {
		animation.Stop();
		yield return new WaitForSeconds(Sec);
		animation.Play();
	}

	public virtual void Main() {
	}
}
