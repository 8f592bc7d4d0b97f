/*
 * One button of a radio-style pair that picks the HP package type. On release it stores BtnType in
 * the shared static NowSelectType, shows its own mark, hides the other mark and asks the panel to
 * recompute prices.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public class Player_Detail_Info_Buy_Hp_Check_Btn : MonoBehaviour
{
	public int BtnType=0;
	public GameObject CheckTypeObj=null;
	public GameObject OtherCheckTypeObj=null;
	
	public void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this, "set_buy_hp_check_state");
	}
	
	public void on_release(){
		Player_Detail_Info_Buy_Hp_On_Msg_Come.NowSelectType=BtnType;
		CheckTypeObj.renderer.enabled=true;
		OtherCheckTypeObj.renderer.enabled=false;
		NotificationCenter.DefaultCenter().PostNotification(this, "player_buy_hp_set_num_price", null);
	}
	
	/// <summary>
	/// Here data is the selected type as a boxed int. Only the button whose BtnType matches acts,
	/// so one button of the pair handles each value.
	/// </summary>
	public void set_buy_hp_check_state(Notification e){
		int _t = RuntimeServices.UnboxInt32(e.data);
		if(BtnType==_t){
			CheckTypeObj.renderer.enabled=true;
			OtherCheckTypeObj.renderer.enabled=false;
		}
	}
}
