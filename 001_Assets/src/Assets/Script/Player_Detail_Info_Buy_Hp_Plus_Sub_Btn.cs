/*
 * Steps the shared HP purchase count up or down, keeping it within 1 to 99, then asks the panel to
 * redraw the count and prices.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public class Player_Detail_Info_Buy_Hp_Plus_Sub_Btn : MonoBehaviour
{
	public bool BtnIsPlus=true;
	
	public void on_release(){
		if(BtnIsPlus){
			if(Player_Detail_Info_Buy_Hp_On_Msg_Come.NowNum<99)
				Player_Detail_Info_Buy_Hp_On_Msg_Come.NowNum++;
		}else{
			if(Player_Detail_Info_Buy_Hp_On_Msg_Come.NowNum>1)
				Player_Detail_Info_Buy_Hp_On_Msg_Come.NowNum--;
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "player_buy_hp_set_num_price", null);
	}
}
