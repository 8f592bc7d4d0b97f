/*
 * Keeps the account and server labels of the sign-in panel in step with the sign-in state. A
 * sign-in notification moves the start button and both labels to fixed heights, writes the
 * nickname, and requests the server list. It uses the same signed URL and coroutine wait as the
 * server list page. The response chooses the server name to show: the last-login server, else the
 * first area, else "无". A sign-out notification puts back the prompt texts.
 */
using System;
using System.Collections;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;



[System.Serializable()]
public class Server_Select_Sign_In_Success : MonoBehaviour
{
	public Transform StartGameBtn_T;
	public Transform NowUserAccount_T;
	public Transform NowUserServer_T;
	
	public GameObject NowUserAccount;
	public GameObject NowUserServer;
	
	
	public Server_Select_Sign_In_Success ()
	{
	}

	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "sign_in_sucess_deal");
		NotificationCenter.DefaultCenter().AddObserver(this, "sign_out_sucess_deal");
	}
	
	private void sign_in_sucess_deal (Notification e)
	{
		// Only Y changes; X and Z keep their current values.
		StartGameBtn_T.localPosition = new Vector3(StartGameBtn_T.localPosition.x, 0.2525375f, StartGameBtn_T.localPosition.z);
		NowUserAccount_T.localPosition = new Vector3(NowUserAccount_T.localPosition.x, 1.273996f, NowUserAccount_T.localPosition.z);
		NowUserServer_T.localPosition = new Vector3(NowUserServer_T.localPosition.x, 1.766848f, NowUserServer_T.localPosition.z);
		
		set_now_account();
		// The server label keeps its earlier text until the coroutine's response arrives.
		get_server_list();
	}
	
	private void sign_out_sucess_deal (Notification e)
	{
		// Prompt texts asking the user to tap to log in and to tap to choose a server.
		NowUserAccount.GetComponent<TextMesh>().text = "点击登录";
		NowUserServer.GetComponent<TextMesh>().text = "点击选服";
	}
	
	private void set_now_account ()
	{
		// The nickname is shown with an "ID:" prefix.
		string _nickName = "ID:" + Bonjour.get_nick_name();
		NowUserAccount.GetComponent<TextMesh>().text = _nickName;
	}

	private void set_now_server (string server_name)
	{
		NowUserServer.GetComponent<TextMesh>().text = server_name;
	}

	private void get_server_list ()
	{
		StartCoroutine(this.get_server_list_opt(this.form_server_list_link()));
	}
	
	private IEnumerator get_server_list_opt (string _link) {
		WWW www = new WWW(_link);
		// Waits frame by frame until the request finishes or reports an error.
		while(!www.isDone && www.error == null)
			yield return www;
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
		
		// Posts Hide to the shared loading overlay after either branch.
		DynamicObject _data = new DynamicObject();
		Reflect.setField(_data,"State","Hide");
		NotificationCenter.DefaultCenter().PostNotification(this,"system_show_loading",_data);
	}
	
	/*******************发送表达式 到 php获取数据***********/
	private string form_server_list_link ()
	{
		// Same signature scheme as the server list page: escaped parameters plus a constant,
		// upper-cased, MD5-hashed and sent as sig.
		string _sig= WWW.EscapeURL("idfa=" + SignInOut_State_Machine.GetIDFA()
		                           + "&mac=" + SignInOut_State_Machine.GetMacAddress()
		                           + "&openid=" + SHUserInfo.NowPlatformAccountId
		                           + "&pf=" + SHUserInfo.NowPlatform
		                           + "&sessionid=" + SHUserInfo.sessionid
		                           + "SIGN_SALT_PLACEHOLDER");

		string _key = md5CS.Md5Sum(_sig.ToUpper());
		
		return SHUserInfo.MAIN_SERVER_LINK + WWW.EscapeURL("{\"ServerData\":{\"openid\":\""+SHUserInfo.NowPlatformAccountId+"\",\"idfa\":\""+SignInOut_State_Machine.GetIDFA()+"\",\"pf\":\""+SHUserInfo.NowPlatform+"\",\"mac\":\""+SignInOut_State_Machine.GetMacAddress()+"\",\"sig\":\""+_key+"\",\"sessionid\":\""+SHUserInfo.sessionid+"\"},\"Code\":\""+SHUserInfo.ServerListCode+"\"}");
	}
	
	private void on_php_return (string _result)
	{
		DynamicObject _serverData = (DynamicObject) haxe.Json.parse( _result );
		DynamicObject _serverDetail = (DynamicObject) Reflect.field( _serverData, "ServerData" );
		DynamicObject _content = Reflect.field( _serverDetail, "content" ) as DynamicObject;
		int _code = RuntimeServices.UnboxInt32( Reflect.field( _serverDetail, "code" ) );
		if( _code == 0 )
		{
			DynamicObject _lastLogin = (DynamicObject) Reflect.field( _content, "lastlogin" );
			object _areas = Reflect.field( _content, "areas" );
			int _areasNum = HxArray.getLength( (Array) _areas );
			// With lastlogin present, each area's name is written in turn until an id equals
			// lastlogin.areaId. For areas with ids 1, 2 and 3, areaId 2 shows the second name and
			// areaId 9 leaves the third.
			if( _lastLogin != null )
			{
				for(int _index=0; _index<_areasNum; _index++)
				{
					DynamicObject _serverInfo = (DynamicObject) HxArray.getChildByIndex( (Array) _areas, _index );
					
					set_now_server( (string) Reflect.field( _serverInfo, "name" ) );
					if( RuntimeServices.EqualityOperator( Reflect.field( _serverInfo, "id"), Reflect.field( _lastLogin, "areaId") ) )
					{
						set_now_server( (string) Reflect.field( _serverInfo, "name" ) );
						break;
					}
					
				}
			}
			else if(_areasNum > 0)
			{
				DynamicObject _serverInfo = (DynamicObject) HxArray.getChildByIndex( (Array) _areas, 0 );
				set_now_server( (string) Reflect.field( _serverInfo, "name" ) );
			}
			else
			{
				// An empty area list shows "无" ("none").
				set_now_server("无");
			}
		}
		else
		{
			// A nonzero code is forwarded to php_Error_code_handle with the raw content and
			// isReconnect set.
			DynamicObject _data = new DynamicObject();
			Reflect.setField(_data, "code", _code);
			Reflect.setField(_data, "isReconnect", true);
			Reflect.setField(_data, "php_msg", Reflect.field(_serverDetail, "content"));
			NotificationCenter.DefaultCenter().PostNotification(this, "php_Error_code_handle", _data);
		}
	}
}
