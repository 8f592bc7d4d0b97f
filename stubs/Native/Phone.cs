// Stand-in for the phone's native side and its SDKs (sign-in, pay, device, TalkingData), as the
// game's Bonjour calls them. Sign-in answers for the user that the setting PHONE_USER names; pay
// always answers unpaid. Answers reach the game as Unity's native plugins send them: a message by
// name to the object "MyMsgObj" (UnitySendMessage).
using System;
using System.Collections.Generic;
using UnityEngine;

public class TpCallDeviceAPI
{
    static TpCallDeviceAPI instance;
    public static TpCallDeviceAPI GetInStance() => instance ??= new TpCallDeviceAPI();

    public static string User = Environment.GetEnvironmentVariable("PHONE_USER") ?? "player1";
    public readonly List<string> Calls = new List<string>();
    void Call(string c) { Calls.Add(c); Debug.Log("phone: " + c); }
    bool logined;

    static void UnitySendMessage(string method, object value) => GameObject.Find("MyMsgObj")?.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);

    public void InitSDK() => Call("InitSDK");
    public bool IsLogined(int type) => logined;
    public void LoginGame(string tokenCheckUrl) { logined = true; Call("LoginGame"); UnitySendMessage("ios_android_set_openid", GetPlayerID()); }
    public void LogOut(int type) { logined = false; Call("LogOut"); UnitySendMessage("ios_android_logout_done", null); }
    public string GetPlayerID() => logined ? "sdk_" + User : string.Empty;
    public string GetNickName() => logined ? User : string.Empty;
    public string GetGamePfName() => "android";
    public string GetGameMainUrl() => "localhost";
    public string GetGameVersionName() => "1.5.2";
    public string GetMACAddress() => "00:00:00:00:00:00";
    public string getIDFA() => string.Empty;
    public string GetPayUnit() => "元";
    public float GetAvailableMem() => 1024;
    public bool CheckNetConnnection() => true;
    public bool JudgeUserCenterLowMem() => false;
    public void SDKCheckUpdate() => Call("SDKCheckUpdate");
    public void SelfCheckUpdate(string url) => Call("SelfCheckUpdate " + url);
    public void TpShowUserCenter() => Call("TpShowUserCenter");
    public void SetScreenOrientation(int o) { }
    public void OpenAccountListener() { }
    public void OpenURL(string url) => Call("OpenURL " + url);
    public void CollectMemory() { }
    public void EnterMainScence() => Call("EnterMainScence");
    public void ExitMainScence() => Call("ExitMainScence");
    public void PostRoleInfo(string[] info) => Call("PostRoleInfo " + string.Join(",", info));

    // Pay never succeeds here: the order is noted and answered unpaid.
    public void PayMoney(string orderId, string productId, string name, int nums, float amount, float price, float salePrice,
                         string desc, string callback, string userId, string serverId)
    {
        Call("PayMoney " + orderId);
    }
}

public class ITalkingData
{
    static ITalkingData instance;
    public static ITalkingData TalkingDataInstance() => instance ??= new ITalkingData();
    public void Init(string channel) { }
}
