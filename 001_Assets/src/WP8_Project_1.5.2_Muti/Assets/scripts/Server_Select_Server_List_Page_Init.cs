/*
 * Fetches the server (area) list when this page starts, renames each entry's fields to capitalized
 * keys, and passes the result to a settings handler on the same GameObject. Start shows a loading
 * overlay and runs a coroutine that requests the URL built by form_server_list_link; the overlay
 * is hidden once the response is handled. On_php_return parses the JSON and branches on its code:
 * zero goes to send_need_data, anything else goes to the php_Error_code_handle notification. Awake
 * registers for a destroy notification that removes the whole page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;


[System.Serializable()]
public class Server_Select_Server_List_Page_Init : MonoBehaviour
{
	public GameObject LastLoginServerText;
	
	public Server_Select_Server_List_Page_Init ()
	{
	}

	public virtual void Awake ()
	{
		// Sets the global click layer while the page is being created, before Start runs.
		ClickLayer.NowClickLayer = 2;
		// Lets a posted "destroy_server_list_page" notification reach destroy_server_list_page by
		// method name.
		NotificationCenter.DefaultCenter().AddObserver(this,"destroy_server_list_page");
	}
	
	public virtual void Start ()
	{
		// Shows the loading overlay with Screen set; get_server_list_opt hides it after the
		// request.
		DynamicObject _data = new DynamicObject();
		Reflect.setField(_data,"State","Show");
		Reflect.setField(_data,"Screen",true);
		NotificationCenter.DefaultCenter().PostNotification(this,"system_show_loading",_data);
		get_server_list();
	}
	
	public virtual void get_server_list ()
	{
		// The link is built before the coroutine starts, so it carries the SHUserInfo values
		// current at this call.
		StartCoroutine(this.get_server_list_opt(this.form_server_list_link()));
	}

	private IEnumerator get_server_list_opt (string _link) {
		WWW www = new WWW(_link);
		// Yields each frame until the request finishes or reports an error; an error ends the wait
		// early.
		while(!www.isDone && www.error == null)
			yield return www;
		// On a network error it shows a tip and a reconnect prompt, and does not retry.
		if(www.error!=null)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>获取服务器数据错误!");
			
			DynamicObject _send_data1 = new DynamicObject();
			Reflect.setField(_send_data1, "Title", "您的网络出现异常,请重新进入游戏!");
			Reflect.setField(_send_data1, "BtnText", "确定");
			NotificationCenter.DefaultCenter().PostNotification(this,"reconnect_server_show_tip_by_text",_send_data1);
		}
		else
		{
			string _result = www.text;
			on_php_return(_result);
		}
		
		// Reached after either branch, so the overlay shown in Start is hidden once the request is
		// handled.
		DynamicObject _data = new DynamicObject();
		Reflect.setField(_data,"State","Hide");
		NotificationCenter.DefaultCenter().PostNotification(this,"system_show_loading",_data);
	}

	/*******************发送表达式 到 php获取数据***********/
	private string form_server_list_link ()
	{
		// The parameter list plus a trailing constant is URL-escaped, then upper-cased and
		// MD5-hashed; the hash goes into the JSON below as sig, next to the same raw values.
		string _sig= WWW.EscapeURL("idfa=" + SignInOut_State_Machine.GetIDFA()
			+ "&mac=" + SignInOut_State_Machine.GetMacAddress()
			+ "&openid=" + SHUserInfo.NowPlatformAccountId
			+ "&pf=" + SHUserInfo.NowPlatform
			+ "&sessionid=" + SHUserInfo.sessionid
			+ "SIGN_SALT_PLACEHOLDER");
		
		string _key = md5CS.Md5Sum(_sig.ToUpper());
		// The whole JSON body is escaped as one unit and appended to the base link; Code comes
		// from SHUserInfo.ServerListCode.
		return SHUserInfo.MAIN_SERVER_LINK + WWW.EscapeURL("{\"ServerData\":{\"openid\":\""+SHUserInfo.NowPlatformAccountId+"\",\"idfa\":\""+SignInOut_State_Machine.GetIDFA()+"\",\"pf\":\""+SHUserInfo.NowPlatform+"\",\"mac\":\""+SignInOut_State_Machine.GetMacAddress()+"\",\"sig\":\""+_key+"\",\"sessionid\":\""+SHUserInfo.sessionid+"\"},\"Code\":\""+SHUserInfo.ServerListCode+"\"}");
	}

	private void on_php_return (string _result)
	{
		// Expects a response shaped as {ServerData:{code, content}}.
		DynamicObject _serverData = (DynamicObject) haxe.Json.parse( _result );

		DynamicObject _serverDetail = (DynamicObject) Reflect.field( _serverData, "ServerData" );
		DynamicObject _content = Reflect.field( _serverDetail, "content" ) as DynamicObject;
		int _code = RuntimeServices.UnboxInt32( Reflect.field( _serverDetail, "code" ) );
		// Only code 0 is treated as a server list; other codes go to php_Error_code_handle with
		// the raw content and isReconnect set.
		if( _code == 0 )
		{
			send_need_data( _content );
		}
		else
		{
			DynamicObject _data = new DynamicObject();
			Reflect.setField(_data, "code", _code);
			Reflect.setField(_data, "isReconnect", true);
			Reflect.setField(_data, "php_msg", Reflect.field(_serverDetail, "content"));
			NotificationCenter.DefaultCenter().PostNotification(this, "php_Error_code_handle", _data);
		}
	}
	
	/// <summary>
	/// Adds capitalized copies of each area's fields in place, does the same for each of its roles,
	/// and labels the last-login server. It then sends the areas array to this GameObject as an
	/// "Init" event.
	/// </summary>
	private void send_need_data (DynamicObject _info)
	{
		DynamicObject _eData = new DynamicObject();
		DynamicObject _eventParam = new DynamicObject();
		DynamicObject _lastLogin = (DynamicObject) Reflect.field( _info, "lastlogin" );
		object _areas = Reflect.field( _info, "areas" );
		int _areasNum = HxArray.getLength( (Array) _areas );
		// Cleared first so that it stays empty when no area matches lastlogin.
		SHUserInfo.GameLastServerId = string.Empty;
		for(int _index=0; _index<_areasNum; _index++)
		{
			DynamicObject _serverInfo = (DynamicObject) HxArray.getChildByIndex( (Array) _areas, _index );
			
			// Keys are added, not renamed: an area {id:3,name:"S3"} ends up with id, Id, name and
			// Name.
			Reflect.setField(_serverInfo, "Id", Reflect.field( _serverInfo, "id") );
			Reflect.setField(_serverInfo, "Name", Reflect.field( _serverInfo, "name" ));
			Reflect.setField(_serverInfo, "Url", Reflect.field( _serverInfo, "url" ) );
			Reflect.setField(_serverInfo, "Host", Reflect.field( _serverInfo, "host" ) );
			Reflect.setField(_serverInfo, "Players", Reflect.field( _serverInfo, "players" ) );
			Reflect.setField(_serverInfo, "State", Reflect.field( _serverInfo, "state" ) );
			
			object _roles = Reflect.field( _serverInfo, "roles" );
			int _rolesNum = HxArray.getLength( (Array) _roles );
			

			for(int x=0; x<_rolesNum; x++)
			{
				DynamicObject _rolesInfo = (DynamicObject) HxArray.getChildByIndex( (Array) _roles, x );
				Reflect.setField(_rolesInfo, "Id", Reflect.field( _rolesInfo, "id") );
				Reflect.setField(_rolesInfo, "AreaId", Reflect.field( _rolesInfo, "areaId") );
				Reflect.setField(_rolesInfo, "Pf", Reflect.field( _rolesInfo, "pf") );
				Reflect.setField(_rolesInfo, "OpenId", Reflect.field( _rolesInfo, "openid") );
				Reflect.setField(_rolesInfo, "UserId", Reflect.field( _rolesInfo, "user_id") );
				Reflect.setField(_rolesInfo, "NickName", Reflect.field( _rolesInfo, "nickname") );
				Reflect.setField(_rolesInfo, "JoinTime", Reflect.field( _rolesInfo, "jointime") );
				DynamicObject _headBmp = new DynamicObject();
				// A sex value equal to 1 gives X 82; any other value, including a missing field,
				// gives X 1. Y is 1 in both cases.
				if(RuntimeServices.EqualityOperator( Reflect.field( _rolesInfo, "sex" ), 1 ))
				{
					Reflect.setField(_headBmp, "X", 82);
					Reflect.setField(_headBmp, "Y", 1);
				}
				else
				{
					Reflect.setField(_headBmp, "X", 1);
					Reflect.setField(_headBmp, "Y", 1);
				}
				Reflect.setField(_rolesInfo, "HeadBmp", _headBmp);
				Reflect.setField(_rolesInfo, "LoginTime", Reflect.field( _rolesInfo, "logintime") );
				Reflect.setField(_rolesInfo, "Level", Reflect.field( _rolesInfo, "level") );
			}
			// Roles refers to the same array whose entries were just updated.
			Reflect.setField(_serverInfo, "Roles", _roles );
			// Compares the area id with lastlogin.areaId; the matching area's name goes on the
			// last-login label.
			if( _lastLogin != null && RuntimeServices.EqualityOperator( Reflect.field( _serverInfo, "id"), Reflect.field( _lastLogin, "areaId") ) )
			{
				LastLoginServerText.GetComponent<TextMesh>().text = (string) Reflect.field( _serverInfo, "name" );
				SHUserInfo.GameLastServerId = (string) Reflect.field( _lastLogin, "areaId" );
			}
		}
		Reflect.setField( _eventParam, "ServerInfo", _areas );
		Reflect.setField( _eventParam, "NowServerId", Reflect.field( _lastLogin, "areaId" ) );
		Reflect.setField(_eData, "EventThingsName", "Init");
		Reflect.setField(_eData, "EventParam", _eventParam);
		
		// SendMessage calls setting_page_on_message_come2 on every component of this GameObject
		// that has it; by default Unity reports an error if none does.
		SendMessage("setting_page_on_message_come2", _eData);
	}
	
	public virtual void destroy_server_list_page (Notification e)
	{
		// Destroys the parent object right away rather than at the end of the frame, taking this
		// page and its siblings with it.
		UnityEngine.Object.DestroyImmediate(this.transform.parent.gameObject);
	}
}
