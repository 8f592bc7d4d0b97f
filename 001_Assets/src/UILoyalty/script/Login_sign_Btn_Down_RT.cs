/*
 * Logs a player in with the username and password from two keyboard input boxes, either when the
 * button is released or when the auto-login notification arrives. Both paths first look up their
 * collaborators through null_check and reject an empty name or password. They then run the
 * login_to_server coroutine, which posts a signed form and reads a JSON reply. The login type
 * string decides how the outcome is reported: "auto" posts self_platform_auto_login_done with true
 * or false, while "click" shows tips, error handling and loading changes and, on success, starts
 * the game.
 */
using UnityEngine;
using System;
using System.Collections;
using haxe.lang;

[Serializable]
public class Login_sign_Btn_Down_RT : MonoBehaviour {
	public Transform sign_trans;
	private Common_Input_KeyBoard sign_in_name;
	private Common_Input_KeyBoard sign_in_screct;
	private Server_Select_On_Game_Start GameStart_p;
	private Login_Accept Login_Accept_p;
	
	public virtual void Awake() {
		// The observed name matches self_platform_auto_login_start below, which handles that
		// notification.
		NotificationCenter.DefaultCenter().AddObserver(this, "self_platform_auto_login_start");
	}
	
	/// <summary>
	/// Finds the two input boxes under sign_trans, and the loading and Login_Accept components by
	/// object name. Each entry point calls this first, so the fields are looked up again on every
	/// use.
	/// </summary>
	public virtual void null_check() {
		sign_in_name = (Common_Input_KeyBoard)sign_trans.FindChild("sign_in_box1").GetComponent("Common_Input_KeyBoard");
		sign_in_screct = (Common_Input_KeyBoard)sign_trans.FindChild("sign_in_box2").GetComponent("Common_Input_KeyBoard");
		GameStart_p = (Server_Select_On_Game_Start)GameObject.Find("GUI").GetComponent("Server_Select_On_Game_Start");
		Login_Accept_p = (Login_Accept)GameObject.Find("Login").GetComponent("Login_Accept");
	}
	
	public virtual void self_platform_auto_login_start(Notification e) {
		null_check();
		// login_start runs before the field checks, so it happens even when auto-login fails at
		// once on an empty field.
		Login_Accept_p.login_start();
		if (((sign_in_name.InputString == null) || (sign_in_name.InputString == string.Empty))) {
			auto_login_fail();
		} else if (((sign_in_screct.InputString == null) || (sign_in_screct.InputString == string.Empty))) {
			auto_login_fail();
		} else {
			StartCoroutine_Auto(login_to_server("auto"));
		}
	}
	
	private void auto_login_fail() {
		NotificationCenter.DefaultCenter().PostNotification(this, "self_platform_auto_login_done", false);
	}
	
	private void auto_login_success() {
		NotificationCenter.DefaultCenter().PostNotification(this, "self_platform_auto_login_done", true);
	}
	
	public virtual void on_release() {
		null_check();
		// Loading is shown first and hidden again on each validation failure. A click that reaches
		// the server leaves hiding to the later reply handling.
		GameStart_p.show_loading();
		if (((sign_in_name.InputString == null) || (sign_in_name.InputString == string.Empty))) {
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>用户名不能为空");
			GameStart_p.hide_loading();
		} else if (((sign_in_screct.InputString == null) || (sign_in_screct.InputString == string.Empty))) {
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>密码不能为空");
			GameStart_p.hide_loading();
		} else {
			StartCoroutine_Auto(login_to_server("click"));
		}
	}
	
	public virtual IEnumerator login_to_server(string _login_type) {
		string URL = SHUserInfo.php_login_charge + "user/login/";
		WWWForm form = new WWWForm();
		form.AddField("username", sign_in_name.InputString);
		form.AddField("referer", SignInOut_State_Machine.get_device_string());
		form.AddField("password", sign_in_screct.InputString);
		form.AddField("pf", SignInOut_State_Machine.PLATFORM_SDK_PF_STATIC[SignInOut_State_Machine.SELF_INDEX]);
		form.AddField("mac", SignInOut_State_Machine.GetMacAddress());
		form.AddField("idfa", SignInOut_State_Machine.GetIDFA());
		form.AddField("version", SHUserInfo.GameVersion);
		// The signature input joins the form fields in alphabetical key order as a query string,
		// adds a fixed suffix and URL-escapes the result. It is then upper-cased and MD5-hashed
		// into the sig field.
		string url = WWW.EscapeURL("idfa=" + SignInOut_State_Machine.GetIDFA() + "&mac=" + SignInOut_State_Machine.GetMacAddress() + "&password=" + sign_in_screct.InputString + "&pf=" + SignInOut_State_Machine.PLATFORM_SDK_PF_STATIC[SignInOut_State_Machine.SELF_INDEX] + "&referer=" + SignInOut_State_Machine.get_device_string() + "&username=" + sign_in_name.InputString + "&version=" + SHUserInfo.GameVersion + "YOUR_SIGN_SALT");
		string sig = md5CS.Md5Sum(url.ToUpper());
		form.AddField("sig", sig);
		WWW w = new WWW(URL, form);
		// Yields the request until it finishes or reports an error.
		while (!w.isDone && w.error == null) {
			yield return w;
		}
		if (w.error != null) {
			// On a network error, auto login reports failure and stops, while click login shows a
			// reconnect tip instead.
			if (_login_type == "auto") {
				auto_login_fail();
				yield break;
			}
			NotificationCenter.DefaultCenter().PostNotification(this, "reconnect_server_show_tip", null);
		} else {
			string Result = WWW.UnEscapeURL(w.text);
			object parsed = haxe.Json.parse(Result);
			// The reply is coerced to DynamicObject when it is not one already, before its code
			// field is read. Code 0 means success.
			if (!(parsed is DynamicObject)) {
				parsed = Boo.Lang.Runtime.RuntimeServices.Coerce(parsed, typeof(DynamicObject));
			}
			DynamicObject _v = (DynamicObject)parsed;
			int code = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "code"));
			if (code != 0) {
				if (_login_type == "auto") {
					auto_login_fail();
					yield break;
				}
				// Packs the server code and its content message for the error handler, marked as
				// not a reconnect.
				DynamicObject _php_Error_data = new DynamicObject();
				Reflect.setField(_php_Error_data, "code", code);
				Reflect.setField(_php_Error_data, "isReconnect", false);
				Reflect.setField(_php_Error_data, "php_msg", Reflect.field(_v, "content"));
				NotificationCenter.DefaultCenter().PostNotification(this, "php_Error_code_handle", _php_Error_data);
				GameStart_p.hide_loading();
				NotificationCenter.DefaultCenter().PostNotification(this, "login_button_text_change_to", "self:login_game");
			} else {
				object contentField = Reflect.field(_v, "content");
				if (!(contentField is DynamicObject)) {
					contentField = Boo.Lang.Runtime.RuntimeServices.Coerce(contentField, typeof(DynamicObject));
				}
				DynamicObject content = (DynamicObject)contentField;
				SHUserInfo.Game_Login_id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(content, "id"));
				// Saves the name and password to people.txt through Login_Accept before the
				// session data is forwarded.
				Login_Accept_p.writeFile_option("people.txt", sign_in_name.InputString, sign_in_screct.InputString);
				SHUserInfo.DeviceLogin = false;
				NotificationCenter.DefaultCenter().PostNotification(this, "login_button_text_change_to", "self:start_game");
				DynamicObject _d = new DynamicObject();
				Reflect.setField(_d, "sessionid", Reflect.field(content, "sessionid"));
				Reflect.setField(_d, "pf", Reflect.field(content, "pf"));
				Reflect.setField(_d, "openid", Reflect.field(content, "openid"));
				// Forwards sessionid, pf and openid from content for both login types, before the
				// auto path reports success.
				NotificationCenter.DefaultCenter().PostNotification(this, "self_platform_set_params_done", _d);
				if (_login_type == "auto") {
					auto_login_success();
					yield break;
				}
				// Only the click path goes on to start the game.
				GameStart_p.Game_Start_login();
			}
		}
	}

	public virtual void Main() {}
}
