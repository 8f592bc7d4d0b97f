/*
 * Quick-login button whose server state is set from outside. On release it shows a system tip for
 * a "close" or "full" server, or otherwise posts a login check with IOS_ANDROID_INDEX.
 */
using System;
using UnityEngine;

[Serializable]
public class Server_Select_Fast_Login_Btn_Clicked : MonoBehaviour {
    private string ServerState;
	
    public Server_Select_Fast_Login_Btn_Clicked() {
        ServerState = String.Empty;
	}

    public virtual void set_server_state(string server_state) {
		ServerState = server_state;
	}

    public virtual void on_release() {
        // Releases are ignored while the button's renderer is hidden.
        if(gameObject.renderer.enabled) {
            // The match is exact and case-sensitive, so any other value, including the empty
            // default, goes on to the login check.
            if (ServerState == "close")
                NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>不好意思，该服务器正在维护!");
            else if (ServerState == "full")
                NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>不好意思，该服务器人数已满!");
            else
                NotificationCenter.DefaultCenter().PostNotification(this, "player_has_login_check", SignInOut_State_Machine.IOS_ANDROID_INDEX);	
        }
	}
	
}
