/*
 * Wraps a native SDK singleton (TpCallDeviceAPI) behind static helpers for login, payment, the
 * user center, updates and device queries, and reports results to the game by posting named
 * notifications through NotificationCenter. SHUserInfo is the shared state: startup writes the
 * server links and the low-memory flag, and login, payment and logout read them. When the
 * low-memory flag is set, payment and the user center first switch to the loading scene, recording
 * which page to open in Low_Mem_Scence.OpenPageNum. A payment order waiting on that switch is kept
 * in PayInfo.
 */
using System;
using UnityEngine;

[Serializable]
public class Bonjour : MonoBehaviour
{
	[NonSerializedAttribute]
	public static float MinMemNeeded = 200;
	[NonSerializedAttribute]
	public static string MAC = string.Empty;
	[NonSerializedAttribute]
	private static haxe.lang.DynamicObject PayInfo;
	[NonSerializedAttribute]
	public static string IDFA = string.Empty;
	
	[NonSerializedAttribute]
	public static int Pay_Type = 1;
	
	public static void init_sdk()
	{
		TpCallDeviceAPI.GetInStance().InitSDK();
		ITalkingData.TalkingDataInstance().Init(TpCallDeviceAPI.GetInStance().GetGamePfName());
	}
	
	public static void user_login(System.Object SendMessageObj, bool judge_login_state)
	{
		// When true, a session the SDK already reports as logged in is reused: its player ID is
		// posted as "ios_android_set_openid" and no new login starts.
		if (judge_login_state)
		{
			if (!TpCallDeviceAPI.GetInStance().IsLogined(0)) 
			{
				// TokenCheckURL is built by set_game_main_link, so that must run first or the
				// login gets a stale or unset URL.
				TpCallDeviceAPI.GetInStance().LoginGame(SHUserInfo.TokenCheckURL);
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "ios_android_set_openid", TpCallDeviceAPI.GetInStance().GetPlayerID());
			}
		}
		else
		{
			TpCallDeviceAPI.GetInStance().LoginGame(SHUserInfo.TokenCheckURL);
		}
	}
	
	public static void user_logout(System.Object SendMessageObj)
	{
		TpCallDeviceAPI.GetInStance().LogOut(1);
	}
	
	public static bool is_user_logined()
	{
		// A session counts as logged in only when the SDK agrees and both platform fields are
		// non-empty. Only string.Empty clears the flag; a null field still passes.
		bool g = TpCallDeviceAPI.GetInStance().IsLogined(0);
		if (g)
		{
			if (SHUserInfo.NowPlatform == string.Empty)
			{
				g = false;
			}
		}
	
		if (g)
		{
			if (SHUserInfo.NowPlatformAccountId == string.Empty)
			{
				g = false;
			}
		}
		
		return g;
	}
	
	static public bool is_sdk_logined()
	{
		return TpCallDeviceAPI.GetInStance().IsLogined(0);
	}
	
	static public string get_player_id()
	{
		return TpCallDeviceAPI.GetInStance().GetPlayerID();
	}
	
	static public string get_nick_name()
	{
		return TpCallDeviceAPI.GetInStance().GetNickName();
	}
	
	private static string pc_get_nick_name()
	{
		string resourcePath = UnityEngine.Application.dataPath + "/Resources/";
		string nickName;
		if (resourcePath != null && resourcePath.Length > 0)
		{
			// On device login, or when people.txt is absent, a fixed label is returned. Otherwise
			// the file's first line is the nickname, which is null if the file is empty.
			if (!SHUserInfo.DeviceLogin && System.IO.File.Exists(resourcePath + "people.txt")) 
			{
				System.IO.StreamReader reader = System.IO.File.OpenText(resourcePath + "people.txt");
				string firstLine = reader.ReadLine();
				reader.Close();
				nickName = firstLine;
			}
			else 
			{
				nickName = "设备登录";	
			}
		}
		else
		{
			nickName = null;
		}
		return nickName;
	}
	
	public static void sdk_check_update()
	{
		TpCallDeviceAPI.GetInStance().SDKCheckUpdate();
	}
	
	public static void self_check_update(System.Object SendMessageObj, haxe.lang.DynamicObject _content)
	{		
		// Casting a non-string "url" field throws InvalidCastException before the loading
		// notification is posted.
		string _url_ = (string)Reflect.field(_content, "url");
		
		NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "server_scene_show_loading");
		TpCallDeviceAPI.GetInStance().SelfCheckUpdate(_url_);
	}
	
	public static void set_game_main_link()
	{
		string gameMainUrl = TpCallDeviceAPI.GetInStance().GetGameMainUrl();
		SHUserInfo.MAIN_SERVER_LINK = "https://" + gameMainUrl + ".soltazo.example/api/?v=";
		SHUserInfo.php_login_charge = "https://" + gameMainUrl + ".soltazo.example/api/";
		SHUserInfo.TokenCheckURL = "https://" + gameMainUrl + ".soltazo.example/api/";
	}
	
	public static string get_game_pf_name()
	{
		return TpCallDeviceAPI.GetInStance().GetGamePfName();
	}
	
	public static void pay_money(System.Object SendMessageObj, haxe.lang.DynamicObject _v)
	{
		// Low-memory devices store the order and request a switch to the loading scene with
		// OpenPageNum 1, so the purchase is finished later by real_pay(null). Other devices pay at
		// once.
		if (SHUserInfo.LowMem)
		{
			Low_Mem_Scence.OpenPageNum = 1;
			PayInfo = _v;
			
			haxe.lang.DynamicObject _SceneInfo_ = new haxe.lang.DynamicObject();
			GameStart.JumpLowMemPage = true;
			Reflect.setField(_SceneInfo_, "NextScene", Game_Scence_Info.LoadingScenceNum);
			Reflect.setField(_SceneInfo_, "IfDisconnect", true);
		
			NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "load_scence_from_main_scence", _SceneInfo_);
		}
		else
		{
			real_pay(_v);	
		}
	}
	
	public static void real_pay(System.Object _data)
	{
		haxe.lang.DynamicObject _v;
		if (_data == null) 
		{
			// A null argument means a deferred payment, which uses the order saved by pay_money.
			_v = PayInfo;	
		}
		else
		{
			_v = (haxe.lang.DynamicObject)_data;
		}
		
		string cp_order_id = (string)Reflect.field(_v, "orderid");
		string product_name = (string)Reflect.field(_v, "ordername");
		// Convert.ToSingle and Convert.ToInt32 turn a missing field into 0. A missing string field
		// becomes null and throws at its ToString call below.
		float amount = Convert.ToSingle(Reflect.field(_v, "amount"));
		float price = Convert.ToSingle(Reflect.field(_v, "price"));
		float price_sale = Convert.ToSingle(Reflect.field(_v, "saleprice"));
		string description = (string)Reflect.field(_v, "desc");
		string call_back_info = (string)Reflect.field(_v, "callbackurl");
		int nums = Convert.ToInt32(Reflect.field(_v, "nums"));
		
		string productId = (string)Reflect.field(_v, "productId");

		TpCallDeviceAPI.GetInStance().PayMoney(cp_order_id.ToString(), productId.ToString(), product_name.ToString(), nums, amount, price, price_sale, description.ToString(), call_back_info.ToString(), SHUserInfo.UserId.ToString(), SHUserInfo.NowPlatformServerId);
	}
	
	public static void show_user_center(System.Object SendMessageObj)
	{
		// If the SDK does not need the low-memory path for its user center, the center opens
		// directly whatever SHUserInfo.LowMem says.
		if (!TpCallDeviceAPI.GetInStance().JudgeUserCenterLowMem())
		{
			TpCallDeviceAPI.GetInStance().TpShowUserCenter();
			return;
		}
		
		if (SHUserInfo.LowMem)
		{
			// Page 2 tells the low-memory scene to open the user center; page 1 is payment.
			Low_Mem_Scence.OpenPageNum = 2;
			
			haxe.lang.DynamicObject _SceneInfo_ = new haxe.lang.DynamicObject();
			GameStart.JumpLowMemPage = true;
			Reflect.setField(_SceneInfo_, "NextScene", Game_Scence_Info.LoadingScenceNum);
			Reflect.setField(_SceneInfo_, "IfDisconnect", true);
		
			NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "load_scence_from_main_scence", _SceneInfo_);	
		}
		else
		{
			TpCallDeviceAPI.GetInStance().TpShowUserCenter();
		}	
	}
	
	public static void real_show_user_center()
	{
		TpCallDeviceAPI.GetInStance().TpShowUserCenter();
	}
	
	public static void set_screen_orientation(int Oritation)
	{
		TpCallDeviceAPI.GetInStance().SetScreenOrientation(Oritation);
	}
	
	public static void open_account_listener()
	{
		TpCallDeviceAPI.GetInStance().OpenAccountListener();
	}
	
	public static string get_pay_unit()
	{
		return TpCallDeviceAPI.GetInStance().GetPayUnit();
	}
	
	public static void on_game_exit(System.Object SendMsgObj)
	{
		NotificationCenter.DefaultCenter().PostNotification(SendMsgObj, "dis_connect_server");
	}
	
	public static bool check_net_connection(System.Object SendMessageObj)
	{
		int connected = 0;
		
		if (!TpCallDeviceAPI.GetInStance().CheckNetConnnection())
		{
			// GameFirstIn is set so the next entry behaves as a first start. The notification
			// shows a retry prompt.
			GameStart.GameFirstIn = true;
			
			haxe.lang.DynamicObject tipInfo = new haxe.lang.DynamicObject();
			Reflect.setField(tipInfo, "Title", "您还没有连接网络，请联网后重试");
			Reflect.setField(tipInfo, "BtnText", "重试");
			NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "reconnect_server_show_tip_by_text", tipInfo);

			connected = 0;
		}
		else
		{
			connected = 1;	
		}
		return connected != 0;
	}
	
	public static string get_mac_address()
	{
		string result;
		// A null MAC is never queried and returns empty. An empty value asks the SDK on every call
		// until it returns a non-empty address, which is then cached.
		if (MAC == null) 
		{
			result = string.Empty;	
		}
		else
		{
			if (MAC == string.Empty)
			{
				MAC = TpCallDeviceAPI.GetInStance().GetMACAddress();
			}
			
			result = MAC;	
		}
		
		return result;
	}
	
	public static void on_game_start_init()
	{
		// Quality is set before the links are built. The low-memory flag it sets is read later by
		// pay_money and show_user_center.
		set_game_quality();
		SHUserInfo.GameVersion = TpCallDeviceAPI.GetInStance().GetGameVersionName();
		
		set_game_main_link();
	}
	
	public static void set_game_quality()
	{
		float mem_size = TpCallDeviceAPI.GetInStance().GetAvailableMem();
	
		// For example, with 150 available the device is low memory: quality drops to level 0 and
		// memory is collected. With 200 or more, level 3 is used. LowMem is only set to true here,
		// never cleared.
		if (mem_size < MinMemNeeded) 
		{
			SHUserInfo.LowMem = true;
			QualitySettings.SetQualityLevel(0, true);
			CollectMemory();
		} 
		else
		{
			QualitySettings.SetQualityLevel(3, true);
		}	
		
	}
	
	public static float get_available_mem()
	{
		return TpCallDeviceAPI.GetInStance().GetAvailableMem();
	}
	
	public static void open_url(string _url)
	{
		TpCallDeviceAPI.GetInStance().OpenURL(_url);
	}

	public static void logout_opt(System.Object SendMessageObj, bool if_clear_data, bool if_jump_main_scene)
	{
		// In the main scene, clearing data switches the sign-in state machine to account change,
		// and a jump reloads through the loading scene with disconnect.
		if (Game_Scence_Info.is_in_main_scence())
		{
			if (if_clear_data)
			{
				SignInOut_State_Machine.STATE_MACHINE = SignInOut_State_Machine.CHANGE_ACCOUNT_STATE;
				SHUserInfo.Game_Login_id = -1;
			}

			if (if_jump_main_scene)
			{
				GameStart.GameFirstIn = true;
				ClickLayer.NowClickLayer = 0;
				haxe.lang.DynamicObject sceneInfo = new haxe.lang.DynamicObject();
				Reflect.setField(sceneInfo, "NextScene", Game_Scence_Info.LoadingScenceNum);
				Reflect.setField(sceneInfo, "IfDisconnect", true);
				NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "load_scence_from_main_scence", sceneInfo);
			}
		}
		else
		{
			// On the server select scene, the server list is torn down and sign-out handling runs
			// in place, without a scene change.
			if (Game_Scence_Info.GameNowScence == Game_Scence_Info.ServerSelectScenceNum)
			{
				if (if_clear_data)
				{
					NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "set_all_to_no_login");
					SHUserInfo.Game_Login_id = -1;
				}
				
				NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "destroy_server_list_page");
				NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "sign_out_sucess_deal");
				ClickLayer.NowClickLayer = 1;
			}
			else
			{
				// In other scenes, nothing happens unless data is cleared. Clearing both resets
				// login and reloads through the loading scene.
				if (if_clear_data)
				{
					SignInOut_State_Machine.STATE_MACHINE = SignInOut_State_Machine.CHANGE_ACCOUNT_STATE;
					SHUserInfo.Game_Login_id = -1;
					GameStart.GameFirstIn = true;
					haxe.lang.DynamicObject sceneInfo = new haxe.lang.DynamicObject();
					Reflect.setField(sceneInfo, "NextScene", Game_Scence_Info.LoadingScenceNum);
					Reflect.setField(sceneInfo, "IfDisconnect", true);
					NotificationCenter.DefaultCenter().PostNotification(SendMessageObj, "load_scence_from_main_scence", sceneInfo);
				}
			}
		}
				
	}
	
	public static void PostRoleInfo (bool IsCreatingRole)
	{
		// Fixed order for the SDK: user ID, user name, server ID, gold, level, then "true" or
		// "false" for role creation.
		string[] roleInfo = new string[6];
		
		roleInfo[0] = SHUserInfo.UserId.ToString();
		roleInfo[1] = SHUserInfo.UserName;
		roleInfo[2] = SHUserInfo.NowPlatformServerId;
		roleInfo[3] = HxRoleUser.instance().getgold().ToString();
		roleInfo[4] = HxRoleUser.instance().getLevel().ToString();
		roleInfo[5] = IsCreatingRole?"true":"false";
		
		
		TpCallDeviceAPI.GetInStance().PostRoleInfo(roleInfo);
	}
	
	public static void MainScenceOver (System.Object SendMessageObj)
	{
		TpCallDeviceAPI.GetInStance().ExitMainScence();
	}
	
	public static void MainScenceShow (System.Object SendMessageObj)
	{
		// Role info is sent before the SDK is told the main scene is entered.
		PostRoleInfo(false);
		TpCallDeviceAPI.GetInStance().EnterMainScence();
	}
	
	public static string getIDFA()
	{
		string result;
		// Same caching as get_mac_address: null yields empty, and empty retries the SDK.
		if (IDFA == null)
		{
			result = string.Empty;	
		}
		else
		{
			if (IDFA == string.Empty)
			{
				IDFA = TpCallDeviceAPI.GetInStance().getIDFA();
			}
			
			result = IDFA;	
		}

		return result;
	}
	
	public static string get_device_string()
	{
		return SystemInfo.deviceModel;	
	}
	
	public static void CloseIAP()
	{
	}
	
	public static void EnterIapTransaction (int num , int type)
	{
	}
	
	public static int PayTYpe()
	{
		return 2;
	}
	
	
	public static int callPayType()
	{
		int return_value;
		// The flag decoding only applies when PayTYpe returns -1; otherwise its value is returned
		// as is. Decoding: 8 or more (recharge off) gives 0, 4–7 (app store) gives 1, 1–3 gives 2,
		// and 0 or less gives 0. For example, recharge on with only IGame set is 1, which gives 2.
		if (PayTYpe() == -1)
		{
			if (Pay_Type < 8)
			{
				if (Pay_Type < 4)
					return_value = Pay_Type <= 0 ? 0 : 2;
				else
					return_value = 1;
			}
			else
			{
				return_value = 0;
			}
		}
		else
		{
			return_value = PayTYpe();
		}
		return return_value;
	}
	
	public static void SetPayType (System.Object param)
	{
		// Reset first so flags from an earlier call don't carry over. A missing field converts to
		// false, so a missing "Recharge" adds 8.
		Pay_Type = 0;
		Pay_Type += (! Convert.ToBoolean(Reflect.field(param, "Recharge")) ? 8 : 0);
		Pay_Type += ( Convert.ToBoolean(Reflect.field(param, "Appstore")) ? 4 : 0);
		Pay_Type += ( Convert.ToBoolean(Reflect.field(param, "IGame")) ? 1 : 0);	
	}
	
	public static int GetUserCenterBtnState()
	{
		return 2;
	}
	
	
	public static void CollectMemory()
	{
		TpCallDeviceAPI.GetInStance().CollectMemory();
	}
	
	public virtual void Main()
	{
	}
}
