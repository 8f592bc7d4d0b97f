/*
 * Server-change button on the server select scene. Releasing it posts a login check with
 * SERVER_SELECT_INDEX. The instance whose ServerListWindowNum is 0 also listens for the
 * change-server notification and spawns the server list window.
 */
using System;
using UnityEngine;

/*
在server select scene換服
*/
[Serializable]
public class Server_Select_Change_Server_Btn_Clicked : MonoBehaviour {
    public GameObject ServerListObj;
    public int ServerListWindowNum;
    private int btn_num;
	
    public Server_Select_Change_Server_Btn_Clicked() {
		btn_num = SignInOut_State_Machine.SERVER_SELECT_INDEX;
	}
    
    public virtual void Awake() {
		// Only the instance with window number 0 registers, so one list is created for each
		// notification.
		if(ServerListWindowNum == 0) NotificationCenter.DefaultCenter().AddObserver(this, "server_select_change_server_btn_clicked");
	}

    public virtual void on_release() {
		NotificationCenter.DefaultCenter().PostNotification(this, "player_has_login_check", btn_num);
	}
	
	/*開伺服器進入選伺服器聯盟*/
    public virtual void server_select_change_server_btn_clicked() {
		// Each call creates a new copy of the list prefab.
		GameObject.Instantiate(ServerListObj);
	}
	
}
