/*
 * Creates a new character on the server when the create button is released. on_release checks that
 * the name text is not empty and shows a loading screen. It then builds the request URL with
 * form_link, which calls M1001_Model_Set for the signed JSON payload, and runs create_role as a
 * coroutine to send it. HeroSex arrives through set_sex from the role-selection scripts and is
 * read when the payload is built, so it must be set before release. On success the returned user
 * fields overwrite SHUserInfo and a scene load is requested; on failure an error notification is
 * posted and the loading screen is hidden.
 */
using UnityEngine;

using System;
using System.Collections;
using haxe.lang;


public class Create_Role_Btn_Clicked : MonoBehaviour
{
	/// <summary>
	/// Full request URL, filled by form_link and read by create_role, so form_link must run first.
	/// </summary>
	private string CreateRoleLink = string.Empty;

	
	private TextMesh NameTextMesh;

	public GameObject NameObj;

	/// <summary>
	/// Defaults to 1, which Role_Select_Init treats as male; 0 is female.
	/// </summary>
	private int HeroSex = 1;


	public virtual void  Awake()
	{
		ClickLayer.NowClickLayer = 0;
		
	}
	
	//use for initialization
	public virtual void  Start()
	{
		// Cached so on_release and M1001_Model_Set can read the typed name; a release before Start
		// would find this field null.
		NameTextMesh = (TextMesh) NameObj.GetComponent("TextMesh");
		
	}
	
	public virtual void  on_release()
	{
		if (NameTextMesh.text != string.Empty)
		{
			DynamicObject obj0 = new DynamicObject();
			Reflect.setField(obj0, "State", "Show");
			Reflect.setField(obj0, "Screen", true);
			NotificationCenter.DefaultCenter().PostNotification(this, "system_show_loading", obj0);
			// Must run before the coroutine starts, because create_role reads CreateRoleLink as
			// soon as it begins.
			form_link();
			StartCoroutine(create_role());
		}
		else
		{
			// With an empty name no request is sent and only a tip text is shown.
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>角色名字不能为空!");
		}
	}
	
	public virtual void  set_sex(int _sex)
	{
		HeroSex = _sex;
		
	}
	
	public virtual void  form_link()
	{
		CreateRoleLink = SHUserInfo.MAIN_SERVER_LINK;
		CreateRoleLink += M1001_Model_Set(SHUserInfo.NowPlatformAccountId);
		
	}
	
	public virtual string M1001_Model_Set(string openid)
	{
		// Signature input is every field as key=value in alphabetical key order, followed by a
		// fixed suffix, then URL-escaped; the next line upper-cases it and takes its MD5.
		string CreateRole_Sig = WWW.EscapeURL("areaId=" + 	SHUserInfo.NowPlatformServerId +
											"&idfa=" + 		SignInOut_State_Machine.GetIDFA() +
											"&mac=" + 		SignInOut_State_Machine.GetMacAddress() + 
											"&nickname=" + 	NameTextMesh.text +
											"&openid=" + 	openid +
											"&pf=" +		SHUserInfo.NowPlatform +
											"&sessionid=" + SHUserInfo.sessionid +
											"&sex=" + 		HeroSex + 
											"SIGN_SALT_PLACEHOLDER"
											);
		
		string md5str = md5CS.Md5Sum(CreateRole_Sig.ToUpper());
		
		// The payload repeats the same fields as JSON, adds the sig hash and CreateRoleCode, and
		// is URL-escaped so it can be appended to the server link. Its openid comes from
		// SHUserInfo rather than the parameter; the two match when called from form_link.
		return (WWW.EscapeURL("{\"ServerData\":{\"nickname\":\"" + 	NameTextMesh.text.ToString() + 
                                "\",\"idfa\":\"" + 					SignInOut_State_Machine.GetIDFA() + 
			                    "\",\"sex\":" + 					HeroSex + 
			                    ",\"pf\":\"" + 						SHUserInfo.NowPlatform + 
			                    "\",\"mac\":\"" + 					SignInOut_State_Machine.GetMacAddress() + 
			                    "\",\"openid\":\"" + 				SHUserInfo.NowPlatformAccountId + 
			                    "\",\"areaId\":\"" + 				SHUserInfo.NowPlatformServerId + 
			                    "\",\"sig\":\"" + 					md5str + 
			                    "\",\"sessionid\":\"" + 			SHUserInfo.sessionid + 
			                    "\"},\"Code\":\"" + 				SHUserInfo.CreateRoleCode +
			                    "\"}")
			                    );
		
	}
	
	public virtual IEnumerator create_role()
	{
		WWW http_link = new WWW(CreateRoleLink);
		// Yields the request each frame until it finishes or reports an error.
		while (!(http_link.isDone || http_link.error != null))
		{
			yield return http_link;
		}
		
		if (http_link.error != null)
		{
			// On a transport failure only a reconnect tip is posted; the loading screen is not
			// hidden here.
			NotificationCenter.DefaultCenter().PostNotification(this, "reconnect_server_show_tip", null);
		}
		else
		{
			string _result_text = http_link.text;
			
			DynamicObject _data = (DynamicObject)haxe.Json.parse(_result_text);
			DynamicObject _result = (DynamicObject) Reflect.field(_data, "ServerData");
			// A ServerData.code of 0 means success; any other value is treated as a server error
			// and passed on with content as its message.
			int _info = Convert.ToInt32(Reflect.field(_result, "code"));
			if (_info == 0)
			{
				DynamicObject user_info = (DynamicObject) Reflect.field(_result, "content");
				
				// The server's reply overwrites the locally held identity fields, so later
				// requests use the values the server returned.
				SHUserInfo.UserName = (string) Reflect.field(user_info, "nickname");
				SHUserInfo.UserId = Convert.ToInt32(Reflect.field(user_info, "user_id"));
				SHUserInfo.NowPlatform = (string) Reflect.field(user_info, "pf");
				SHUserInfo.NowPlatformAccountId = (string) Reflect.field(user_info, "openid");
				SHUserInfo.NowPlatformServerId = (string) Reflect.field(user_info, "areaId");
				
				
				//--------------------- post-role-data --------------------
				Bonjour.PostRoleInfo(true);
				
				DynamicObject _data2 = new DynamicObject();
				Reflect.setField(_data2, "NextScene", Game_Scence_Info.LoadingScenceNum);
				Reflect.setField(_data2, "IfDisconnect", true);
				
				//fullscreen_write whether the game start
				GameStart.JumpFromRoleScene = true;
				// The loading screen is not hidden on this path; the scene loader receives
				// NextScene and IfDisconnect instead.
				NotificationCenter.DefaultCenter().PostNotification(this, "load_scence_from_main_scence", _data2);
				
			}
			else
			{
				DynamicObject _php_Error_data = new DynamicObject();
				Reflect.setField(_php_Error_data, "code", _info);
				Reflect.setField(_php_Error_data, "isReconnect", false);
				Reflect.setField(_php_Error_data, "php_msg", Reflect.field(_result, "content"));
				
				NotificationCenter.DefaultCenter().PostNotification(this, "php_Error_code_handle", _php_Error_data);
				
				DynamicObject _data1 = new DynamicObject();
				Reflect.setField(_data1, "State", "Hide");
				// Hidden only after the error has been handed off, so the player is back on the
				// creation screen.
				NotificationCenter.DefaultCenter().PostNotification(this, "system_show_loading", _data1);
			}
			
			
		}
		
	}
	
	public virtual void Main()
	{
	}
}
