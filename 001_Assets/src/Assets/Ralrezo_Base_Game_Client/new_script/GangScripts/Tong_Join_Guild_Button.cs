/*
 * Join button on each gang list element. It holds the gang's id and rank and shows one of two
 * labels. On click it posts an Apply event through main_on_event carrying GangId and an Operate
 * code chosen from the current label state. The list component sets id, rank and state through
 * setGuildID and setButtonState, and reads m_guildRank to find buttons by rank.
 */
using System;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Tong_Join_Guild_Button : MonoBehaviour
{
	string m_guildName ;
	int m_guildID ;
	public int m_guildRank ;
	bool m_isHaveJoin ;
	
	public virtual void  Start (){
	}
	
	public virtual void  on_button_click (){
		DynamicObject data = new DynamicObject() ;
		DynamicObject param = new DynamicObject() ;
		Reflect.setField(data , "EventType" , "click") ;
		Reflect.setField(data , "EventNode" , "Gang") ;
		Reflect.setField(data , "EventFrom" , "UIGangAskIn") ;
		Reflect.setField(data , "EventThingsName" , "Apply") ;
		
		// Operate is 1 while the apply label shows, and 2 once setButtonOff has marked the request
		// as made.
		if(!m_isHaveJoin)Reflect.setField(param , "Operate" , 1) ;
		else Reflect.setField(param , "Operate" , 2) ;		
		Reflect.setField(param , "GangId" , m_guildID) ;
		
		Reflect.setField(data , "EventParam" , param) ;
		
		NotificationCenter.DefaultCenter().PostNotification(this , "main_on_event" , data);
	}
	
	public virtual void  setGuildName (string name){
		m_guildName = name ;
	}
	public virtual void  setGuildID (int ID  , int Rank){
		m_guildID = ID ;	
		m_guildRank = Rank ;
	}
	
	public virtual void  setButtonON (){
		setGuildText("申请加入" , false) ;
	}
	
	public virtual void  setButtonOff (){
		setGuildText("已经申请" , true) ;
	}
	
	private void  setGuildText (string text , bool isJoin){
		Transform TextObj ;
		TextMesh TextPro ;
		TextObj = gameObject.transform.Find("Tong_List_Element_Button_Text") ;
		TextPro =  (TextMesh)TextObj.GetComponent("TextMesh") ;
		TextPro.text = text ;
		m_isHaveJoin = isJoin ;
	}
	
	/// <summary>
	/// true leads to setButtonON, which clears m_isHaveJoin; false leads to setButtonOff, which
	/// sets it.
	/// </summary>
	public virtual void  setButtonState (bool state){
		bool TrueOrFalse = true ;
		if(state == TrueOrFalse)setButtonON() ;
		else setButtonOff() ;
	}
	
    public virtual void Main() { }
}
