/*
 * Types a line of text one character at a time into the ColorTextMain component on the same
 * object, and reports when the line is done. TypeText appends each character to the colour prefix
 * and redraws, so a word "ab" with prefix P shows P+"a" and then P+"ab". The pause is read again
 * before each wait, so calling setTime during typing makes the remaining characters appear at
 * once. get_all turns true only after a full non-empty word has been typed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Word_screen : MonoBehaviour {
	private float letterPause;
	private bool screen_all;
	private ColorTextMain ColorTextMain_p;
	
	public virtual void Awake() {
		ColorTextMain_p = (ColorTextMain)GetComponent("ColorTextMain");
		screen_all = false;
	}
	
	public virtual void setTime() {
		letterPause = 0;
	}
	
	public virtual bool get_all() {
		return screen_all;
	}
	
	public virtual System.Collections.IEnumerator TypeText(string word, string color_s, double length, float time_s) {
		// A null word moves the object to local y -30, clears the text and resets the done flag;
		// an empty string changes nothing.
		letterPause = time_s;
		if(word == null) {
			float tem_position;
			tem_position = -30;
			Vector3 tempVector;
			tempVector = transform.localPosition;
			tempVector.y = tem_position;
			transform.localPosition = tempVector;
			ColorTextMain_p.change_text("<s:0.05><c:ffffff>");
			screen_all = false;
		}		
		else if (!String.IsNullOrEmpty(word)) {
			string color_string;
			color_string = color_s;
			ColorTextMain_p.MaxWidth = length;
			foreach (char letter in word.ToCharArray()) {				
				color_string = RuntimeServices.op_Addition(color_string, (char)(short)letter);
				ColorTextMain_p.change_text(color_string);
				// A pause of zero skips waiting entirely.
				if(letterPause != 0) yield return new WaitForSeconds(letterPause);
			}
			yield return StartCoroutine_Auto(set_screen_all());
		}
	}
	
	private System.Collections.IEnumerator set_screen_all() {
		screen_all = true;
		yield return null;
	}
	
}
