/*
 * Button that switches to a server entry supplied by set_server_info. On release, while visible,
 * it copies the server's address, port, id and PHP link into SHUserInfo. When head map info is
 * present, it also copies the player's identity and goes to the loading scene; otherwise it goes
 * to the role creation scene. It then requests the scene load.
 */
using System;
using haxe.lang;
using UnityEngine;

/*
切換舊的伺服器聯盟，變更登入相關資訊，重新登入。
*/
[Serializable]
public class Server_Select_Leave_Scence_Btn_Clicked : MonoBehaviour {
	public DynamicObject ServerInfo, HeadMapInfo;
	
	public string BtnMsgName;
	
	public Server_Select_Leave_Scence_Btn_Clicked() {
		BtnMsgName = String.Empty;
	}

	public virtual void on_release() {
		// A hidden button does nothing on release.
		if(!gameObject.renderer.enabled) return;
		
		bool can_click = false;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(HeadMapInfo, null)) {
            can_click = true;
        }
		else {
			object tem_type1 = Reflect.field(HeadMapInfo, "AreaId");
			if(!(tem_type1 is string)) tem_type1 = Boo.Lang.Runtime.RuntimeServices.Coerce(tem_type1, typeof(string));
            string user_CurGame_item = ((string)(tem_type1));
            int tem_type2 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(HeadMapInfo, "UserId"));
            can_click = true;
        }
		
		if (can_click) setting_page_leave_server_opt();
	}
	
	/*
	讀取遊戲server data
	*/
	public virtual void set_server_info(DynamicObject server_data, DynamicObject headmap_info) {
		ServerInfo = server_data;
		HeadMapInfo = headmap_info;
	}
	
	/*
	目前登入伺服器設定
	*/
	public virtual void setting_page_leave_server_opt() {
		//外網網址
		string tem_object1;
		// A Url value U becomes the PHP link U?v=.
		tem_object1 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(ServerInfo, "Url"), "?v=");
		SHUserInfo.PHP_LINK = tem_object1;
		
		//登入伺服器id
		object tem_type1 = Reflect.field(ServerInfo, "Id");
		// Non-string ids are coerced to strings before the cast.
		if(!(tem_type1 is string)) tem_type1 = Boo.Lang.Runtime.RuntimeServices.Coerce(tem_type1, typeof(string));
		
		SHUserInfo.NowPlatformServerId = (string)tem_type1;
		object tem_type2 = Reflect.field(ServerInfo, "Host");
		if(!(tem_type2 is string)) tem_type2 = Boo.Lang.Runtime.RuntimeServices.Coerce(tem_type2, typeof(string));
		
        string split_str = (string)tem_type2;
        string[] sep = { ":" };
        // Host is split on colons and empty pieces are dropped, so "h:8000" gives SERVER_LINK from
        // Get_Server_IP for "h" and port 8000. A host without a port leaves no second piece and
        // the indexing throws, and a non-numeric port makes int.Parse throw.
        string[] tem_str = split_str.Split(sep, StringSplitOptions.RemoveEmptyEntries);
        SHUserInfo.SERVER_LINK = Get_Server_IP.get_ip_by_string(tem_str[0]);
		SHUserInfo.SERVER_PORT = int.Parse(tem_str[1]);
		DynamicObject tem_obj = new DynamicObject();
		
		// With head map info, the player's name, id, platform and account id are copied, and
		// JumpChangeRole is set before loading.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(HeadMapInfo, null)) {
			object tem_type3 = Reflect.field(HeadMapInfo, "NickName");
			if(!(tem_type3 is string)) tem_type3 = Boo.Lang.Runtime.RuntimeServices.Coerce(tem_type3, typeof(string));
			
			SHUserInfo.UserName = (string)tem_type3;
			SHUserInfo.UserId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(HeadMapInfo, "UserId"));
			object tem_type4 = Reflect.field(HeadMapInfo, "Pf");
			if(!(tem_type4 is string)) tem_type4 = Boo.Lang.Runtime.RuntimeServices.Coerce(tem_type4, typeof(string));			
			
			SHUserInfo.NowPlatform = (string)tem_type4;
			object tem_type5 = Reflect.field(HeadMapInfo, "OpenId");
			if(!(tem_type5 is string)) tem_type5 = Boo.Lang.Runtime.RuntimeServices.Coerce(tem_type5, typeof(string));
			
			SHUserInfo.NowPlatformAccountId = (string)tem_type5;
			SHUserInfo.JumpChangeRole = true;
			Reflect.setField(tem_obj, "NextScene", Game_Scence_Info.LoadingScenceNum);
		}
		else {
			Reflect.setField(tem_obj, "NextScene", Game_Scence_Info.CreateRoleOpenScenceNum);
		}
		// The click layer is reset to 0 before the scene change is posted.
		ClickLayer.NowClickLayer = 0;
		Reflect.setField(tem_obj, "IfDisconnect", false);
		NotificationCenter.DefaultCenter().PostNotification(this, "load_scence_from_main_scence", tem_obj);		
	}
	
}
