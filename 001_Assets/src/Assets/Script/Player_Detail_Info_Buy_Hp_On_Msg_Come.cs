/*
 * Drives the buy-HP panel. On its message it sets the click layer to 2 and reads the two package
 * prices from a dynamic object. It then refreshes the count and price labels, tells the check
 * buttons which type is selected, and moves itself from off-screen onto ShowPos. The static NowNum
 * and NowSelectType are shared with the plus/minus, check and send buttons, which post
 * player_buy_hp_set_num_price after changing them.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Buy_Hp_On_Msg_Come : MonoBehaviour
{
	[NonSerialized]
	public static int NowNum=1;
	[NonSerialized]
	public static int NowSelectType=0;//0 little 1 bigger
	
	public GameObject ShowPos=null;
	public GameObject TotalNum=null;
	public GameObject SmallPackagePrice=null;
	public GameObject BigPackagePrice=null;

	/// <summary>
	/// Unit prices from the last message; both stay 0 until one arrives.
	/// </summary>
	int BigPackagePriceNum=0;
	int SmallPackagePriceNum=0;
	
	public void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this, "player_detail_info_buy_hp_on_message_come");
		NotificationCenter.DefaultCenter().AddObserver(this, "player_buy_hp_set_num_price");
		transform.position=new Vector3(-1000,-1000,0);
	}
	
	/// <summary>
	/// Only the selected package's label shows price times count. For example, with a small price
	/// of 10, a count of 3 and type 0, the small label shows 30 and the big label shows its plain
	/// price. A type other than 0 or 1 leaves both price labels as they were.
	/// </summary>
	public void player_buy_hp_set_num_price(){
		((TextMesh)TotalNum.GetComponent("TextMesh")).text=NowNum.ToString();
		if(NowSelectType==0){
			((TextMesh)SmallPackagePrice.GetComponent("TextMesh")).text=(SmallPackagePriceNum*NowNum).ToString();
			((TextMesh)BigPackagePrice.GetComponent("TextMesh")).text=BigPackagePriceNum.ToString();
		}else if(NowSelectType==1){
			((TextMesh)SmallPackagePrice.GetComponent("TextMesh")).text=SmallPackagePriceNum.ToString();
			((TextMesh)BigPackagePrice.GetComponent("TextMesh")).text=(BigPackagePriceNum*NowNum).ToString();
		}
	}
	
	public void player_detail_info_buy_hp_on_message_come(Notification e){
		ClickLayer.NowClickLayer=2;
		
		DynamicObject _tempObject = (DynamicObject)e.data;
		BigPackagePriceNum=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "BigPrice"));
		SmallPackagePriceNum=RuntimeServices.UnboxInt32(Reflect.field(_tempObject, "SmallPrice"));
		((TextMesh)SmallPackagePrice.GetComponent("TextMesh")).text=SmallPackagePriceNum.ToString();
		((TextMesh)BigPackagePrice.GetComponent("TextMesh")).text=BigPackagePriceNum.ToString();
		// Replaces the plain prices written just above with the selection-aware ones. NowNum is
		// static, so the count from an earlier opening carries over.
		player_buy_hp_set_num_price();
		// Boxed int; each check button compares it with its own BtnType.
		NotificationCenter.DefaultCenter().PostNotification(this, "set_buy_hp_check_state", NowSelectType);
		transform.position=ShowPos.transform.position;
	}
}
