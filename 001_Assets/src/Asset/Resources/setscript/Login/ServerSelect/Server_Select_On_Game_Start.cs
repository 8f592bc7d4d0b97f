/*
 * Controls the login window on the server select scene. It moves the Login transform between local
 * y -30 and the height of Login_p, and keeps the click layer in step. It listens for show and hide
 * notifications, and posts the start notification and loading-screen requests. Start must run
 * before show_login_window, because that method uses the Login_Accept component cached here.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Server_Select_On_Game_Start : MonoBehaviour {
    public Transform Login;
	private Login_Accept Login_Accept_p;
    public Transform Login_p;
	
    public virtual void Start() {
        NotificationCenter.DefaultCenter().AddObserver(this, "show_login_window");
		NotificationCenter.DefaultCenter().AddObserver(this, "hide_login_window");
		// Login must carry a Login_Accept component, or the later login_start call fails.
		Login_Accept_p = (Login_Accept)Login.GetComponent("Login_Accept");
		ClickLayer.NowClickLayer = 1;
	}

    public virtual void on_load_over_scene_init(Notification e) {	
	}
	
    public virtual void Game_Start_login() {
        float temV2;
		temV2 = -30;
        Vector3 temVector;
		temVector = Login.localPosition;
        temVector.y = temV2;
        Login.localPosition = temVector;
		// Posts the game-start notification with SELF_INDEX after moving the window down.
		NotificationCenter.DefaultCenter().PostNotification(this, "server_select_game_start_btn_clicked", SignInOut_State_Machine.SELF_INDEX);
		ClickLayer.NowClickLayer = 1;
	}

    public virtual void show_login_window(Notification e) {
		// The login flow is started before the window is moved into view.
		Login_Accept_p.login_start();
        float temV2;
		// The world y of Login_p is used as Login's local y, so the two match only when Login's
		// parent adds no vertical offset.
		temV2 = Login_p.position.y;
        Vector3 temVector;
		temVector = Login.localPosition;
        temVector.y = temV2;
        Login.localPosition = temVector;
	}
	
    public virtual void hide_login_window(Notification e) {
		float temV2;
		temV2 = -30;
        Vector3 temVector;
		temVector = Login.localPosition;
        temVector.y = temV2;
        Login.localPosition = temVector;
		ClickLayer.NowClickLayer = 1;
	}

    /// <summary>
    /// Requests the system loading screen with Screen set to true; hide_loading sends only State
    /// Hide.
    /// </summary>
    public virtual void show_loading() {
        DynamicObject obj_data = new DynamicObject();
		Reflect.setField(obj_data, "State", "Show");
		Reflect.setField(obj_data, "Screen", true);
		NotificationCenter.DefaultCenter().PostNotification(this, "system_show_loading", obj_data);
	}
	
    public virtual void hide_loading() {
        DynamicObject obj_data = new DynamicObject();
		Reflect.setField(obj_data, "State", "Hide");
		NotificationCenter.DefaultCenter().PostNotification(this, "system_show_loading", obj_data);
	}
	
}
