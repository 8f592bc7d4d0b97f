/*
 * Waits one second after the scene starts, then loads the scene whose index is
 * Game_Scence_Info.LoadingScenceNum.
 */
using UnityEngine;
using System;
using System.Collections;
using haxe.lang;

[Serializable]
public class Down_Joy_Logo : MonoBehaviour {
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(Game_Scence_Info.LoadingScenceNum);
	}
	
	public virtual void Main() {}
}
