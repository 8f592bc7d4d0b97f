/*
 * Toggles a check mark on the buy-health page and, if a remember notification arrives while it is
 * checked, sets the static BuyHealthPageNeverShow flag on
 * Player_Detail_Info_Buy_Health_On_Msg_Come. The init notification clears the mark.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public class Player_Detail_Info_Buy_Health_Show_Check_Btn : MonoBehaviour
{
	public GameObject CheckTypeObj=null;
	
	bool CheckTipShow=false;
	
	public void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this, "buy_health_page_remember_if_never_show");
		NotificationCenter.DefaultCenter().AddObserver(this, "buy_health_page_check_state_init");
	}
	
	public void on_release(){
		if(CheckTipShow){
			CheckTipShow=false;
			CheckTypeObj.renderer.enabled=false;
		}
		else{
			CheckTipShow=true;
			CheckTypeObj.renderer.enabled=true;
		}
	}
	
	/// <summary>
	/// This method only ever sets the flag to true and never clears it.
	/// </summary>
	public void buy_health_page_remember_if_never_show(){
		if(CheckTipShow){
			Player_Detail_Info_Buy_Health_On_Msg_Come.BuyHealthPageNeverShow=true;
		}
	}
	
	public void buy_health_page_check_state_init(){
		CheckTipShow=false;
		CheckTypeObj.renderer.enabled=false;
	}
}
