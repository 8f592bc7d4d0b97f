/*
 * Start button on the server select scene. Releasing it posts a login check with
 * IOS_ANDROID_INDEX. server_select_game_start_btn_clicked requests a load of the loading scene
 * without a disconnect.
 */
using System;
using haxe.lang;
using UnityEngine;

/*
1.如果是已登入狀態要檢查是否有效。
2.依平台索引讀取相關資訊。
*/
[Serializable]
public class Server_Select_Game_Start_Btn_Clicked : MonoBehaviour {
	private int btn_num;
	
	public Server_Select_Game_Start_Btn_Clicked() {
		btn_num = SignInOut_State_Machine.IOS_ANDROID_INDEX;
	}
		
	public virtual void Awake() {	
	}

	public virtual void on_release() {
		NotificationCenter.DefaultCenter().PostNotification(this, "player_has_login_check", btn_num);	
	}
	
	public virtual void server_select_game_start_btn_clicked() {		
		DynamicObject obj_data = new DynamicObject();
		Reflect.setField(obj_data, "NextScene", Game_Scence_Info.LoadingScenceNum);
		Reflect.setField(obj_data, "IfDisconnect", false);
		// The request object carries NextScene and IfDisconnect for the scene loader.
		NotificationCenter.DefaultCenter().PostNotification(this, "load_scence_from_main_scence", obj_data);		
	}
	
	
}
