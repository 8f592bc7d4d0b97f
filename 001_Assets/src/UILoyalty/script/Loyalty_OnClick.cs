/*
 * Handles loyalty panel button presses, chosen by the BtnName string. Plus and Minus step the
 * count in ShowText between zero and the total in curText. Upgrade, Close and CheckInfo post a
 * main_on_event notification describing a click. Start must cache both TextMesh components before
 * on_release runs.
 */
using UnityEngine;
using System;
using haxe.lang;
using UnityScript.Lang;

[Serializable]
public class Loyalty_OnClick : MonoBehaviour {
	public string BtnName;
	
	public GameObject ShowText;
	
	public GameObject ShowTextBg;
	
	public GameObject curText;
	
	private TextMesh curTextMesh;
	
	private TextMesh inputMesh;
	
	public virtual void Start() {
		curTextMesh = (TextMesh)curText.GetComponent(typeof(TextMesh));
		inputMesh = (TextMesh)ShowText.GetComponent(typeof(TextMesh));
	}
	
	public virtual void on_release() {
		DynamicObject a = new DynamicObject();
		Reflect.setField(a, "EventType", "click");
		Reflect.setField(a, "EventNode", "Loyalty");
		Reflect.setField(a, "EventFrom", "UILoyalty");
		Reflect.setField(a, "EventParam", null);
		// The typed count is clamped first, so out-of-range text is corrected before any step.
		int _num = check_num_available(inputMesh.text);
		string name = BtnName;
		if (name == "Plus") {
			int curNum = UnityBuiltins.parseInt(curTextMesh.text);
			// Plus stops at the total. With a total of 5 and an input of 5, the text stays 5.
			if (_num < curNum) {
				_num++;
				inputMesh.text = _num.ToString();
			} else {
				inputMesh.text = _num.ToString();
			}
		} else if (name == "Minus") {
			if (_num > 0) {
				_num--;
				inputMesh.text = _num.ToString();
			} else {
				inputMesh.text = _num.ToString();
			}
		} else if (name == "Upgrade") {
			inputMesh.text = _num.ToString();
			// Only Upgrade sends the count as EventParam. Close and CheckInfo leave it null.
			Reflect.setField(a, "EventParam", _num);
			Reflect.setField(a, "EventThingsName", "Upgrade");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", a);
		} else if (name == "Close") {
			Reflect.setField(a, "EventThingsName", "Hide");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", a);
		} else if (name == "CheckInfo") {
			Reflect.setField(a, "EventThingsName", "CheckInfo");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", a);
		}
	}
	
	/// <summary>
	/// Clamps the parsed value to the range from zero to the total. With a total of 5, -3 becomes 0
	/// and 9 becomes 5.
	/// </summary>
	public virtual int check_num_available(string Num) {
		int _num = UnityBuiltins.parseInt(Num);
		int totalNum = UnityBuiltins.parseInt(curTextMesh.text);
		if (_num < 0) {
			_num = 0;
		}
		if (_num > totalNum) {
			_num = totalNum;
		}
		return _num;
	}
	
	public virtual void Main() {}
}
