/*
 * Shows or hides a VIP table button's badge. Awake caches the State_Icon child and its Text mesh,
 * and vip_table_btn_refresh_state writes the given string and shows both, or hides both when the
 * string is empty.
 */
using UnityEngine;
using System;
using haxe.lang;
using Boo.Lang;

[System.Serializable]
public class Menu_VIP_Table_Button_State_Refresh : MonoBehaviour {

	private Transform StateIcon;
	private Transform StateIconText;
	private TextMesh StateTextMesh;
	
	public Menu_VIP_Table_Button_State_Refresh () {}

		
	public virtual void Awake(){
		StateIcon = this.transform.Find("State_Icon");
		StateIconText = StateIcon.Find("Text"); // icon的文本
		StateTextMesh = StateIconText.GetComponent(typeof(TextMesh)) as TextMesh;
	}
	

	
	////*****
	////数字
	////显示 纯数字显示
	// 分析数据
	public virtual void vip_table_btn_refresh_state(string _str){
		// A null string throws on Equals; an empty one hides the badge but keeps the old text.
		if(_str.Equals(string.Empty)){
			StateIconText.renderer.enabled = false;
			StateIcon.renderer.enabled = false;
		}else{
			StateTextMesh.text = _str;
			StateIcon.renderer.enabled = true;
			StateIconText.renderer.enabled = true;
		}
	}
	
	public virtual void Main(){}
}
