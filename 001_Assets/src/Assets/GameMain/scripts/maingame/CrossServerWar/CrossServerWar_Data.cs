/*
 * Drives the cross-server war screen by building signed JSON requests, sending them through
 * NotificationCenter, and turning the replies into page layout, UI events and notices. Each
 * request method sets the shared code, signStr and serverDataStr fields, then calls getStr, which
 * closes the JSON body and wraps it in a Code/ServerData/UserId envelope. Codes starting with 1004
 * are posted as send_crosswar_php and handled in main_match_php_in; the 70_ codes are posted as
 * send_php and handled in main_php_in. Awake starts the chain with the 1004_1 request, whose reply
 * stores the match id that later requests carry, starts the 60-second RequestPlayNum poll and runs
 * initSet to lay out the page for the current match status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CrossServerWar_Data : MonoBehaviour {
    /// <summary>
    /// Match id taken from the 1004_1 reply; until that reply is handled it stays 0, so any match
    /// request sent earlier carries match_id 0.
    /// </summary>
    private int macth_ID;
    public Transform heroInfo_T;
    public Transform WarStatu_T;
    public Transform MyRecord_T;
    public Transform MyGuess_T;
    public Transform MyReward_T;
    public Transform Main_Page_T;
    public Transform Tip_Page_T;
    public Transform role_Tip_Close_btn_T;
    public Material[] Color_Material;
    /// <summary>
    /// Set together with isGuessStatu only when a 70_6 bet reply succeeds.
    /// </summary>
    public bool isGuess;
    public bool isGuessStatu;
    /// <summary>
    /// Holds the winner id passed to the last SubmitGuset call, recorded before the server has
    /// answered.
    /// </summary>
    public string GuessIdByMyself;
    public ArrayList timerArr;
    public Transform myCopper;
    public Transform myExploit;
    private CrossServerWar_Init csw_init_js;
    private string myUId;
    /// <summary>
    /// userInfo, raceInfo, UId, final32Info and round are refreshed by every 1004_9 reply;
    /// getSingleUserInfo and get_gender_pic read userInfo as an array of at least 32 entries.
    /// </summary>
    public object userInfo;
    public object raceInfo;
    public object UId;
    public object final32Info;
    public object fightInfo;
    public int round;
    public string UserState;
    private string matchStatus;
    private string appStr;
    private string areaStr;
    private string UserId;
    /// <summary>
    /// Request code shared by all request methods; it is overwritten on each call and read by
    /// getStr, so it must be set before getStr builds the envelope.
    /// </summary>
    private string code;
    private string signStr;
    private haxe.lang.DynamicObject serverData;
    /// <summary>
    /// Partial JSON body that callers open with "{" and optional "key":value, pairs; getStr appends
    /// the closing fields to it, so it must be reset before every getStr call or the fields of the
    /// previous request would be appended as well.
    /// </summary>
    private string serverDataStr;
    /// <summary>
    /// These two flags tell the 1004_6 and 1004_8 handlers whether to instantiate a new panel or
    /// only push fresh data to the one already open.
    /// </summary>
    private bool isRefreshPrize;
    private bool isRefreshGueset;
    private TextMesh sign_text_p;
    private TextMesh text_p;
    private CrossServerWar_Tip_Click_Event sign_btn_js;
    private Transform sign_btn_t;
    private CrossServerWar_Tip_Click_Event role_tip_Close_btn_js;
    public CrossServerWar_Data() {}
    public virtual string getMyUId() { return myUId; }public virtual void setMyUId(string uid) { myUId = uid; }
    /// <summary>
    /// Observers are registered before initInfo posts the first request, so the replies it triggers
    /// can reach this component.
    /// </summary>
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "main_php_in");
        NotificationCenter.DefaultCenter().AddObserver(this, "main_match_php_in");
        csw_init_js = ((CrossServerWar_Init)(this.transform.GetComponent("CrossServerWar_Init")));
        isGuess = false;
        isGuessStatu = false;
        GuessIdByMyself = string.Empty;
        // User id, app type and area id are captured once here and reused in every signature and
        // request body.
        UserId = HxRoleUser.getUserId();
        appStr = SHUserInfo.AppServerType;
        areaStr = SHUserInfo.NowPlatformServerId;
        initInfo();
        // Tip-page text meshes and button scripts looked up by child path; initSet and
        // init_tip_show write to them when the 1004_1 reply arrives, so these child names must
        // exist.
        text_p = ((TextMesh)(Tip_Page_T.Find("CrossServerWar_Tip_IsSign_text").GetComponent(typeof(TextMesh))));
        sign_text_p = ((TextMesh)(Tip_Page_T.Find("CrossServerWar_Tip_Sign_Btn/CrossServerWar_Tip_Sign_Btn_text").GetComponent(typeof(TextMesh))));
        sign_btn_t = Tip_Page_T.Find("CrossServerWar_Tip_Sign_Btn");
        sign_btn_js = ((CrossServerWar_Tip_Click_Event)(sign_btn_t.GetComponent("CrossServerWar_Tip_Click_Event")));
        role_tip_Close_btn_js = ((CrossServerWar_Tip_Click_Event)(role_Tip_Close_btn_T.GetComponent("CrossServerWar_Tip_Click_Event")));
    }
    /// <summary>
    /// Sends the first request, with only app, areaId and user_id signed, and shows the loading
    /// indicator; the 1004_1 reply continues the setup in main_match_php_in.
    /// </summary>
    public virtual void initInfo() {
        code = "1004_1";
        // The signature takes key names and values matched by position; every call in this class
        // lists the keys in alphabetical order, and the user id is signed with a fixed suffix
        // appended.
        signStr = SignInOut_State_Machine.make_sign(new string[] {"app", "areaId", "user_id"}, new string[] {appStr, areaStr, UserId + "MATCH_SIGN_SALT"});
        serverData = new haxe.lang.DynamicObject();
        // Opens the body with a bare "{" because this request adds no fields before getStr appends
        // its own.
        serverDataStr = "{";
        main_crosswar_php_out(getStr(true));
        showHideLoading("Show");
    }
    private void main_php_out(string _v) {
        NotificationCenter.DefaultCenter().PostNotification(this, "send_php", _v);
    }
    private void main_crosswar_php_out(string _v) {
        NotificationCenter.DefaultCenter().PostNotification(this, "send_crosswar_php", _v);
    }
    /// <summary>
    /// Appends the trailing fields to serverDataStr and wraps the result. With isSign it adds app,
    /// sig, areaId and user_id; otherwise it adds app and match_id. Example: RequestWarInfo(5) with
    /// match 3 leaves {"match_id":3,"id":5, and this appends
    /// "app":"…","sig":"…","areaId":"…","user_id":U }, giving {"Code": "1004_10","ServerData":
    /// {…},"UserId": U }. The user id is written unquoted in both places.
    /// </summary>
    public virtual string getStr(bool isSign) {
        Reflect.setField(serverData, "\"app\"", "\"" + appStr + "\"");
        if (isSign) {
            Reflect.setField(serverData, "\"sig\"", "\"" + signStr + "\"");
            Reflect.setField(serverData, "\"areaId\"", "\"" + areaStr + "\"");
            Reflect.setField(serverData, "\"user_id\"", UserId);
            serverDataStr = serverDataStr + "\"app\":" + "\"" + appStr + "\"" + ",\"sig\":\"" + signStr + "\"" + ",\"areaId\":\"" + areaStr + "\"" + ",\"user_id\":" + UserId + " }";
        }
        else {
            // The serverData object is filled in parallel, but only the string built from
            // serverDataStr is returned.
            Reflect.setField(serverData, "\"match_id\"", macth_ID);
            serverDataStr = serverDataStr + "\"app\":" + "\"" + appStr + "\"" + ",\"match_id\":" + macth_ID + " }";
        }
        return "{\"Code\": " + "\"" + code + "\"" + ",\"ServerData\": " + serverDataStr + ",\"UserId\": " + UserId + " }";
    }
    /// <summary>
    /// The flag decides whether the 1004_6 reply opens a new MyReward panel; it is false when
    /// called after a prize is claimed, so that reply only refreshes data.
    /// </summary>
    public virtual void RequestMyPrize(bool b) {
        isRefreshPrize = b;
        code = "1004_6";
        commonDataSign();
        showHideLoading("Show");
    }
    public virtual void RequestMyRecord() {
        code = "1004_7";
        commonDataSign();
        showHideLoading("Show");
    }
    public virtual void RequestMyGuest(bool b) {
        isRefreshGueset = b;
        code = "1004_8";
        commonDataSign();
        showHideLoading("Show");
    }
    /// <summary>
    /// Called every 60 seconds by InvokeRepeating once 1004_1 succeeds; unlike the other requests
    /// it shows no loading indicator, so polling does not flash it.
    /// </summary>
    public virtual void RequestPlayNum() {
        code = "1004_9";
        commonDataSign();
    }
    public virtual void RequestWarInfo(int warId) {
        code = "1004_10";
        // Signs the war id and the match id along with the common keys; the body adds match_id and
        // id, and getStr adds the rest.
        signStr = SignInOut_State_Machine.make_sign(new string[] {"app", "areaId", "id", "match_id", "user_id"}, new string[] {appStr, areaStr, warId + string.Empty, macth_ID + string.Empty, UserId + "MATCH_SIGN_SALT"});
        serverDataStr = "{" + "\"match_id\":" + macth_ID + ",\"id\":" + warId + ",";
        main_crosswar_php_out(getStr(true));
        showHideLoading("Show");
    }
    public virtual void RequestPlayerInfo(string uid) {
        code = "1004_11";
        signStr = SignInOut_State_Machine.make_sign(new string[] {"app", "areaId", "match_id", "uid", "user_id"}, new string[] {appStr, areaStr, macth_ID + string.Empty, uid + string.Empty, UserId + "MATCH_SIGN_SALT"});
        serverDataStr = "{" + "\"match_id\":" + macth_ID + ",\"uid\":\"" + uid + "\",";
        main_crosswar_php_out(getStr(true));
        showHideLoading("Show");
    }
    public virtual void RequestAppointmentPlayerInfo(string race, int index) {
        code = "1004_12";
        // The player's current level is both signed and sent, so the signature and the body must
        // use the same value read here.
        var levelNum = HxRoleUser.instance().getLevel();
        signStr = SignInOut_State_Machine.make_sign(new string[] {"app", "areaId", "index", "level", "match_id", "race", "user_id"}, new string[] {appStr, areaStr, index + string.Empty, levelNum + string.Empty, macth_ID + string.Empty, race, UserId + "MATCH_SIGN_SALT"});
        serverDataStr = "{" + "\"match_id\":" + macth_ID + ",\"index\":" + index + ",\"level\":" + levelNum + ",\"race\":\"" + race + "\",";
        main_crosswar_php_out(getStr(true));
        showHideLoading("Show");
    }
    /// <summary>
    /// Bet submission goes through send_php as code 70_6; its reply sets the guess flags in
    /// main_php_in.
    /// </summary>
    public virtual void SubmitGuset(string race, int id, int chiptype, string guessWinnerID) {
        code = "70_6";
        var levelNum = HxRoleUser.instance().getLevel();
        signStr = SignInOut_State_Machine.make_sign(new string[] {"app", "areaId", "chiptype", "guesswinner", "id", "level", "match_id", "race", "user_id"}, new string[] {appStr, areaStr, chiptype + string.Empty, guessWinnerID, id + string.Empty, levelNum + string.Empty, macth_ID + string.Empty, race, UserId + "MATCH_SIGN_SALT"});
        GuessIdByMyself = guessWinnerID;
        // Field order in the body differs from the signature's key order; the two are built
        // separately, so a new field must be added to both.
        serverDataStr = "{" + "\"match_id\":" + macth_ID + ",\"id\":" + id + ",\"race\":\"" + race + "\",\"chiptype\":" + chiptype + ",\"guesswinner\":\"" + guessWinnerID + "\",\"level\":" + levelNum + ",";
        main_php_out(getStr(true));
    }
    /// <summary>
    /// 70_2 and 70_3 send only app and match_id, unsigned, through commonData.
    /// </summary>
    public virtual void SignInCrossWar() {
        code = "70_2";
        commonData();
    }
    public virtual void SubmitHeroSet() {
        code = "70_3";
        commonData();
    }
    /// <summary>
    /// Prize claims send the prize id plus app and match_id, unsigned.
    /// </summary>
    public virtual void GetGusetPrize(int guestPrizeId) {
        code = "70_4";
        serverDataStr = "{" + "\"id\":" + guestPrizeId + ",";
        main_php_out(getStr(false));
    }
    public virtual void GetWarPrize(int rewardId) {
        code = "70_5";
        serverDataStr = "{" + "\"id\":" + rewardId + ",";
        main_php_out(getStr(false));
    }
    /// <summary>
    /// Shared builder for the 1004 requests that need only the match id beyond the common signed
    /// keys.
    /// </summary>
    public virtual void commonDataSign() {
        signStr = SignInOut_State_Machine.make_sign(new string[] {"app", "areaId", "match_id", "user_id"}, new string[] {appStr, areaStr, macth_ID + string.Empty, UserId + "MATCH_SIGN_SALT"});
        serverDataStr = "{" + "\"match_id\":" + macth_ID + ",";
        main_crosswar_php_out(getStr(true));
    }
    public virtual void commonData() {
        serverDataStr = "{";
        main_php_out(getStr(false));
    }
    /// <summary>
    /// Handles replies to 1004 requests. A nonzero server code is turned into a notice through
    /// dealCode, and showNoticeMsg also hides the loading indicator; on code 0 the echoed Code
    /// selects the handler.
    /// </summary>
    public virtual void main_match_php_in(Notification e) {
        int _code = 0;
        object ServerData = Reflect.field(e.data, "ServerData");
        string result = (string) Reflect.field(e.data, "Code");
        _code = Convert.ToInt32(Reflect.field(ServerData, "code"));
        if (_code == 0) {
            object content = Reflect.field(ServerData, "content");
            switch (result) {
                case "1004_1": {
                    object _t = Reflect.field(content, "matchinfo");
                    // Polling starts immediately and repeats every 60 seconds, and it is scheduled
                    // again each time a 1004_1 reply succeeds.
                    InvokeRepeating("RequestPlayNum", (float) 0, (float) 60);
                    // The match id is stored before initSet starts, so requests made from the
                    // laid-out page carry it.
                    macth_ID = Convert.ToInt32(Reflect.field(_t, "id"));
                    StartCoroutine(initSet((haxe.lang.DynamicObject) _t));
                    set_gold_num();
                    break;
                }
                case "1004_6": {
                    if (isRefreshPrize) ((Transform) Instantiate(MyReward_T)).parent = this.transform;
                    send_the_data("MyPrize", "send_CrossWar_Click_Event", content);
                    break;
                }
                case "1004_7": {
                    ((Transform) Instantiate(MyRecord_T)).parent = this.transform;
                    send_the_data("MyRecord", "send_CrossWar_Click_Event", content);
                    break;
                }
                case "1004_8": {
                    if (isRefreshGueset) ((Transform) Instantiate(MyGuess_T)).parent = this.transform;
                    send_the_data("MyGuest", "send_CrossWar_Click_Event", content);
                    break;
                }
                case "1004_9": {
                    userInfo = Reflect.field(content, "userinfo");
                    raceInfo = Reflect.field(content, "raceinfo");
                    UId = Reflect.field(content, "uid");
                    // final32 is read from raceinfo, so it is replaced whenever the poll brings a
                    // new raceinfo.
                    final32Info = Reflect.field(raceInfo, "final32");
                    round = Convert.ToInt32(Reflect.field(Reflect.field(content, "matchinfo"), "round"));
                    send_the_data("Init", "send_CrossWar_Click_Event", content);
                    break;
                }
                case "1004_10": {
                    showHideLoading("Hide");
                    // The fight report is passed to playerFightScene, which asks the UI manager to
                    // play it.
                    object _l = Reflect.field(Reflect.field(ServerData, "content"), "reportResult");
                    playerFightScene(_l);
                    break;
                }
                case "1004_11": {
                    ((Transform) Instantiate(heroInfo_T)).parent = this.transform;
                    send_the_data("HeroInfoInit", "on_HeroInfoCheckInit", content);
                    break;
                }
                case "1004_12": {
                    ((Transform) Instantiate(WarStatu_T)).parent = this.transform;
                    send_the_data("WarStatuInit", "send_CrossWar_Click_Event", content);
                    break;
                }
            }
        }
        else showNoticeMsg(dealCode(_code));
    }
    /// <summary>
    /// Coroutine for 70_ replies. It accepts either raw JSON text or an event object that must have
    /// EventFrom "SocketIn" and EventNode "PhpIn", in which case the JSON is read from EventParam;
    /// any other event object ends the coroutine without action.
    /// </summary>
    public virtual IEnumerator main_php_in(Notification e) {
        if (!(e.data is string) && !Equals(Reflect.field(e.data, "EventFrom"), "SocketIn")) yield break;
        if (!(e.data is string) && !Equals(Reflect.field(e.data, "EventNode"), "PhpIn")) yield break;
        string _d_str = e.data as string ?? (string) Reflect.field(e.data, "EventParam");
        object _parsed = haxe.Json.parse(_d_str);
        haxe.lang.DynamicObject _d_obj = ((haxe.lang.DynamicObject) (_parsed));
        int _code;
        _code = 0;
        object ServerData = Reflect.field(_d_obj, "ServerData");
        string result = (string) Reflect.field(_d_obj, "Code");
        _code = Convert.ToInt32(Reflect.field(ServerData, "code"));
        if (_code == 0) {
            object content = Reflect.field(ServerData, "content");
            switch (result) {
                case "70_6": {
                    isGuess = true;
                    isGuessStatu = true;
                    // Marks the bet on the page and resets all statuses through the init script
                    // before the bet result is posted on.
                    csw_init_js.set_guess_tag();
                    csw_init_js.reSet_All_Status();
                    // If the reply carries a purse, it is forwarded to the UI manager as a Purse
                    // event so the currency display can update.
                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(content, "purse"))) {
                        haxe.lang.DynamicObject purseData = new haxe.lang.DynamicObject();
                        Reflect.setField(purseData, "EventThingsName", "Purse");
                        Reflect.setField(purseData, "EventNode", "ManageUI");
                        Reflect.setField(purseData, "EventFrom", "UIManage");
                        Reflect.setField(purseData, "EventParam", Reflect.field(content, "purse"));
                        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", purseData);
                    }
                    send_the_data("WarStatuGuess", "send_CrossWar_Click_Event", content);
                    showNoticeMsg("下注成功！");
                    // The copper and exploit texts are refreshed only after a 0.08 second wait
                    // following the posted events.
                    yield return new WaitForSeconds(0.08f);
                    set_gold_num();
                    break;
                }
                case "70_2": {
                    showNoticeMsg("跨服战报名成功！");
                    // After a successful sign-up the tip page switches to the registered label and
                    // the button's ClickName to SendUp, the same state init_tip_show sets for a
                    // user who is not "unapply".
                    text_p.text = "（已报名）";
                    sign_text_p.text = "上传配置";
                    sign_btn_js.ClickName = "SendUp";
                    sendReward(content, 1);
                    break;
                }
                case "70_3": {
                    showNoticeMsg("上传伙伴配置成功！");
                    break;
                }
                case "70_4": {
                    // Posts the claim result to the open MyGuest panel, then requests the list
                    // again with refresh false, so the 1004_8 reply updates the data without
                    // instantiating another panel.
                    send_the_data("MyGuest", "send_CrossWar_Click_Event", content);
                    RequestMyGuest(false);
                    showNoticeMsg("领取下注奖励成功！");
                    // Bet rewards are sent with type 0; sign-up and war prize rewards use type 1.
                    sendReward(content, 0);
                    yield return new WaitForSeconds(0.08f);
                    set_gold_num();
                    break;
                }
                case "70_5": {
                    send_the_data("MyPrize", "send_CrossWar_Click_Event", content);
                    RequestMyPrize(false);
                    showNoticeMsg("领取战斗奖励成功！");
                    sendReward(content, 1);
                    yield return new WaitForSeconds(0.08f);
                    set_gold_num();
                    break;
                }
            }
        }
        else showNoticeMsg(dealCode(_code));
    }
    /// <summary>
    /// Copies the player's copper and exploit values from HxRoleUser into the two TextMesh labels.
    /// </summary>
    private void set_gold_num() {
        var _copper = ((TextMesh) myCopper.GetComponent(typeof(TextMesh)));
        _copper.text = Std.@string(HxRoleUser.instance().getcopper());
        _copper = ((TextMesh) myExploit.GetComponent(typeof(TextMesh)));
        _copper.text = Std.@string(HxRoleUser.instance().getGeste());
    }
    /// <summary>
    /// Wraps the reply's rewardsResult and a type number in a Reward event for the UI manager.
    /// </summary>
    private void sendReward(object content, int type) {
        haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
        haxe.lang.DynamicObject otherData = new haxe.lang.DynamicObject();
        Reflect.setField(sendData, "EventThingsName", "Reward");
        Reflect.setField(sendData, "EventNode", "ManageUI");
        Reflect.setField(sendData, "EventFrom", "UIManage");
        Reflect.setField(otherData, "Reward", Reflect.field(content, "rewardsResult"));
        Reflect.setField(otherData, "Type", type);
        Reflect.setField(sendData, "EventParam", otherData);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
    }
    /// <summary>
    /// Builds the common click event envelope for CrossServerWar and posts it under the given
    /// notification name with the reply content as EventParam.
    /// </summary>
    private void send_the_data(string EventThingsName, string toWhere, object content) {
        haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
        Reflect.setField(sendData, "EventType", "click");
        Reflect.setField(sendData, "EventNode", "CrossServerWar");
        Reflect.setField(sendData, "EventFrom", "UICrossServerWar");
        Reflect.setField(sendData, "EventThingsName", EventThingsName);
        Reflect.setField(sendData, "EventParam", content);
        NotificationCenter.DefaultCenter().PostNotification(this, toWhere, sendData);
    }
    /// <summary>
    /// Maps server error codes -1 to -23 to notice text; any other code returns null, and
    /// showNoticeMsg then shows only its formatting prefix.
    /// </summary>
    private string dealCode(int codeNum) {
        string _str = null;
        switch (codeNum) {
            case -1: _str = "签名错误"; break;
            case -2: _str = "参数错误"; break;
            case -3: _str = "跨服战未开始"; break;
            case -4: _str = "跨服战已结束"; break;
            case -5: _str = "上传配置时间必须间隔一分钟以上"; break;
            case -6: _str = "70级以上才可以参加跨服战"; break;
            case -7: _str = "已经出局,无法再进行上传配置"; break;
            case -8: _str = "已经报过名了,请勿重复报名"; break;
            case -9: _str = "跨服战预选赛正在进行中，不能上传配置或报名！"; break;
            case -10: _str = "请先报名后再进行上传配置"; break;
            case -11: _str = "读取战斗报告数据失败"; break;
            case -12: _str = "读取玩家数据失败"; break;
            case -13: _str = "读取奖励数据失败"; break;
            case -14: _str = "比赛结果未出来,暂时无法领取奖励"; break;
            case -15: _str = "无法领取游戏奖励,并非打斗胜利方"; break;
            case -16: _str = "已领奖励,无法重复领取奖励"; break;
            case -17: _str = "无法领取奖励,下注失败"; break;
            case -18: _str = "已经下注过其它玩家,每场次只能下注一次"; break;
            case -19: _str = "读取场次数据失败"; break;
            case -20: _str = "超过下注时限"; break;
            case -21: _str = " 读取对战玩家数据失败"; break;
            case -22: _str = "未找到场次数据"; break;
            case -23: _str = "贝里不足,无法参与下注！"; break;
        }
        return _str;
    }
    /// <summary>
    /// Lays out the page for the match status in the 1004_1 matchinfo, then hides the loading
    /// indicator. Times from the server are multiplied by 1000 and have eight hours in milliseconds
    /// added before formatting; for example, applytime 100 becomes 100000 + 28800000 = 28900000.
    /// </summary>
    public virtual IEnumerator initSet(haxe.lang.DynamicObject e) {
        UserState = (string) Reflect.field(e, "userstatus");
        double EightTime = 8 * 60 * 60 * 1000;
        double starttime = Convert.ToDouble(Reflect.field(e, "starttime"));
        double applytime = Convert.ToDouble(Reflect.field(e, "applytime"));
        double selecttime = Convert.ToDouble(Reflect.field(e, "selecttime"));
        starttime = starttime * 1000 + EightTime;
        applytime = applytime * 1000 + EightTime;
        selecttime = selecttime * 1000 + EightTime;
        setMyUId(Reflect.field(e, "uid") + string.Empty);
        matchStatus = (string) Reflect.field(e, "status");
        switch (matchStatus) {
            case "prepare": {
                // For statuses other than apppro and globalpro, the main page is moved out to x
                // -100 and the tip page in to x 0, and closing the tip destroys it.
                Main_Page_T.localPosition = new Vector3(-100, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(0, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = true;
                // In prepare the sign button is disabled (isSign false), and its label then shows
                // the time when applications open.
                init_tip_show(false, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                sign_text_p.text = "参加报名";
                text_p.text = HxDate.time_to_string_format(applytime, "HH点mm分") + "开始报名";
                show_animation();
                // Click layer 4 limits input to the tip page while it is open.
                ClickLayer.NowClickLayer = 4;
                showNoticeMsg("跨服战尚未开始！");
                break;
            }
            case "apply": {
                Main_Page_T.localPosition = new Vector3(-100, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(0, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = true;
                init_tip_show(true, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                show_animation();
                ClickLayer.NowClickLayer = 4;
                break;
            }
            case "globalsel": {
                Main_Page_T.localPosition = new Vector3(-100, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(0, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = true;
                init_tip_show(true, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                show_animation();
                ClickLayer.NowClickLayer = 4;
                break;
            }
            case "appsel": {
                Main_Page_T.localPosition = new Vector3(-100, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(0, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = true;
                init_tip_show(true, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                show_animation();
                ClickLayer.NowClickLayer = 4;
                break;
            }
            // In apppro and globalpro the main page is shown, the tip page is moved away, and the
            // sign button is pushed down to y -100.
            case "apppro": {
                init_tip_show(true, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                Main_Page_T.localPosition = new Vector3(0, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(-100, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = false;
                sign_btn_t.localPosition = new Vector3(sign_btn_t.localPosition.x, -100, sign_btn_t.localPosition.z);
                text_p.text = string.Empty;
                // After a one-second wait this object is moved to x 0 and input returns to layer
                // 1; the loading indicator stays visible until this wait ends.
                yield return new WaitForSeconds(1);
                ((Transform) transform).localPosition = new Vector3(0, ((Transform) transform).localPosition.y, ((Transform) transform).localPosition.z);
                ClickLayer.NowClickLayer = 1;
                CrossServerWar_page_AutoFixCamera_set();
                break;
            }
            case "globalpro": {
                init_tip_show(true, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                Main_Page_T.localPosition = new Vector3(0, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(-100, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = false;
                sign_btn_t.localPosition = new Vector3(sign_btn_t.localPosition.x, -100, sign_btn_t.localPosition.z);
                text_p.text = string.Empty;
                yield return new WaitForSeconds(1);
                ((Transform) transform).localPosition = new Vector3(0, ((Transform) transform).localPosition.y, ((Transform) transform).localPosition.z);
                ClickLayer.NowClickLayer = 1;
                CrossServerWar_page_AutoFixCamera_set();
                break;
            }
            case "end": {
                showNoticeMsg("跨服战已经结束！");
                Main_Page_T.localPosition = new Vector3(-100, Main_Page_T.localPosition.y, Main_Page_T.localPosition.z);
                Tip_Page_T.localPosition = new Vector3(0, Tip_Page_T.localPosition.y, Tip_Page_T.localPosition.z);
                role_tip_Close_btn_js.IsDisstroy = true;
                // In end, init_tip_show first enables the sign button, and the following lines
                // disable it again with layer 1 and the inactive style.
                init_tip_show(true, (string) Reflect.field(e, "content"), (string) Reflect.field(e, "rewards"));
                show_animation();
                GuiButton sign_btn_t_gui = ((GuiButton) sign_btn_t.GetComponent(typeof(GuiButton)));
                sign_btn_t_gui.MyClickLayer = 1;
                Item_Button_Statu(sign_btn_t, sign_btn_t.Find("CrossServerWar_Tip_Sign_Btn_text"), false);
                text_p.text = string.Empty;
                ClickLayer.NowClickLayer = 4;
                break;
            }
        }
        showHideLoading("Hide");
    }
    /// <summary>
    /// Turns off automatic placement on the copper/exploit and four-button groups; both child paths
    /// must exist under this object.
    /// </summary>
    public virtual void CrossServerWar_page_AutoFixCamera_set() {
        AutoFixScreen _js_0 = null;
        _js_0 = ((AutoFixScreen) (this.transform.Find("CrossServerWar_Page/copperAndExploit_fix").GetComponent(typeof(AutoFixScreen))));
        _js_0.set_location_autoIsFalse();
        _js_0 = ((AutoFixScreen) (this.transform.Find("CrossServerWar_Page/fourButtons_fix").GetComponent(typeof(AutoFixScreen))));
        _js_0.set_location_autoIsFalse();
    }
    public virtual void show_animation() {
        haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
        Reflect.setField(sendData, "EventType", "click");
        Reflect.setField(sendData, "EventNode", "CrossServerWar");
        Reflect.setField(sendData, "EventFrom", "UICrossServerWar");
        Reflect.setField(sendData, "EventThingsName", "show");
        Reflect.setField(sendData, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "On_CrossServerWarShowHide", sendData);
    }
    /// <summary>
    /// Fills the tip text and reward text, sizes the drag area to the rendered text height, and
    /// resets its scroll position. UserState "unapply" gives an empty status and a SignJoin button;
    /// any other state gives the registered label and SendUp. isSign then enables the button at
    /// layer 4 with the active sprite, or disables it at layer 1.
    /// </summary>
    public virtual void init_tip_show(bool isSign, string content, string reward) {
        var show_info = ((ColorTextMain) (Tip_Page_T.Find("CrossServerWar_Tip_ColorFont").GetComponent("ColorTextMain")));
        show_info.change_text("<s:0.048><c:ffffff>" + content);
        var show_reward = ((TextMesh) (Tip_Page_T.Find("CrossServerWar_Tip_Rewards_text").GetComponent(typeof(TextMesh))));
        show_reward.text = reward;
        var drag_back = ((Slip) (Tip_Page_T.Find("CrossServerWar_Tip_Drag_Back").GetComponent(typeof(Slip))));
        // The scroll end edge is set from FontTotalHeight after change_text, so it matches the
        // newly rendered content.
        drag_back.set_end_edge_pos_dis(new Vector3(0, show_info.FontTotalHeight, 0));
        drag_back.reset_page_pos();
        GuiButton sign_btn_gui = ((GuiButton) sign_btn_t.GetComponent(typeof(GuiButton)));
        if (UserState == "unapply") {
            text_p.text = string.Empty;
            sign_text_p.text = "参加报名";
            sign_btn_js.ClickName = "SignJoin";
        }
        else {
            sign_text_p.text = "上传配置";
            sign_btn_js.ClickName = "SendUp";
        }
        if (UserState == "unapply") text_p.text = string.Empty;
        else text_p.text = "（已报名）";
        if (isSign) {
            sign_btn_t.localPosition = new Vector3(sign_btn_t.localPosition.x, 2.897917f, sign_btn_t.localPosition.z);
            sign_btn_gui.MyClickLayer = 4;
            Item_Button_Statu(sign_btn_t, sign_btn_t.Find("CrossServerWar_Tip_Sign_Btn_text"), true);
        }
        else {
            sign_btn_gui.MyClickLayer = 1;
            Item_Button_Statu(sign_btn_t, sign_btn_t.Find("CrossServerWar_Tip_Sign_Btn_text"), false);
        }
    }
    /// <summary>
    /// Posts Show or Hide to the loading indicator, as passed in _param.
    /// </summary>
    public virtual void showHideLoading(string _param) {
        haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
        Reflect.setField(sendData, "EventType", "click");
        Reflect.setField(sendData, "EventNode", "Loding_Send");
        Reflect.setField(sendData, "EventFrom", "UIChargeLoading");
        Reflect.setField(sendData, "EventThingsName", _param);
        Reflect.setField(sendData, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
    }
    /// <summary>
    /// Posts the message to the notice system with a yellow formatting prefix and always hides the
    /// loading indicator, so every error or success notice also ends the loading state.
    /// </summary>
    public virtual void showNoticeMsg(string _str) {
        haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
        Reflect.setField(sendData, "EventType", "click");
        Reflect.setField(sendData, "EventNode", "Notice_Send");
        Reflect.setField(sendData, "EventFrom", "HxNoticeCommon");
        Reflect.setField(sendData, "EventThingsName", "Msg");
        Reflect.setField(sendData, "EventParam", "<s:0.048><c:ffff00>" + _str);
        NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", sendData);
        showHideLoading("Hide");
    }
    /// <summary>
    /// Scans entries 0 to 31 of userInfo for one whose uid equals id through object Equals, so a
    /// uid stored as a non-string value does not match a string id; it returns null when nothing
    /// matches.
    /// </summary>
    public virtual object getSingleUserInfo(string id) {
        int index = 0;
        while (index < 32) {
            {
                object _userinfo = HxArray.getChildByIndex(((Array) userInfo), index);
                if (Equals(Reflect.field(_userinfo, "uid"), id)) return _userinfo;
            }
            index++;
        }
        return null;
    }
    /// <summary>
    /// Wraps the report with this component as Own and the CrossWar mark in a Fight event for the
    /// UI manager.
    /// </summary>
    public virtual void playerFightScene(object _paramObj) {
        haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
        Reflect.setField(_data, "Own", this);
        Reflect.setField(_data, "Mark", "CrossWar");
        Reflect.setField(_data, "Report", _paramObj);
        haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
        Reflect.setField(sendData, "EventType", "click");
        Reflect.setField(sendData, "EventNode", "ManageUI");
        Reflect.setField(sendData, "EventFrom", "UIManage");
        Reflect.setField(sendData, "EventParam", _data);
        Reflect.setField(sendData, "EventThingsName", "Fight");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
    }
    /// <summary>
    /// Only type 0 resets the click layer to 0 and destroys this object's game object at once; any
    /// other type does nothing.
    /// </summary>
    public virtual void FightEnd(string _v, int type) {
        if (type == 0) {
            ClickLayer.NowClickLayer = 0;
            DestroyImmediate(((Component) (this.transform)).gameObject);
        }
    }
    /// <summary>
    /// Each A- and G- code pair maps to the same round name; unknown codes return null.
    /// </summary>
    public virtual string race_type(string type) {
        string _str = null;
        switch (type) {
            case "A-00-32":
            case "G-00-32": _str = "三十二强"; break;
            case "A-32-16":
            case "G-32-16": _str = "十六强"; break;
            case "A-16-08":
            case "G-16-08": _str = "八强"; break;
            case "A-08-04":
            case "G-08-04": _str = "四强"; break;
            case "A-04-02":
            case "G-04-02": _str = "半决赛"; break;
            case "A-02-01":
            case "G-02-01": _str = "决赛"; break;
        }
        return _str;
    }
    /// <summary>
    /// Points the sprite at tile position (_X, _Y) and reapplies the mesh UVs.
    /// </summary>
    public virtual void setMesh_UV(Transform obj, int _X, int _Y) {
        var textObjData = ((The_2D_Tile_Sprite_MeshUV) (obj.GetComponent("The_2D_Tile_Sprite_MeshUV")));
        textObjData.SpriteX = _X;
        textObjData.SpriteY = _Y;
        textObjData.set_mesh_uv();
    }
    /// <summary>
    /// Switches a button between active and inactive looks: the text takes Color_Material 5 or 7
    /// and the sprite takes one of two 154 by 57 regions. Color_Material needs at least eight
    /// entries for the inactive case.
    /// </summary>
    public virtual void Item_Button_Statu(Transform obj, Transform textObj, bool flag) {
        var obj_js = ((The_2D_Tile_Sprite_MeshUV) (obj.GetComponent("The_2D_Tile_Sprite_MeshUV")));
        if (flag) {
            ((MeshRenderer) (textObj.GetComponent(typeof(MeshRenderer)))).renderer.material = Color_Material[5];
            obj_js.SpriteX = 155;
            obj_js.SpriteY = 455;
            obj_js.SpriteWidth = 154;
            obj_js.SpriteHeight = 57;
        }
        else {
            ((MeshRenderer) (textObj.GetComponent(typeof(MeshRenderer)))).renderer.material = Color_Material[7];
            obj_js.SpriteX = 0;
            obj_js.SpriteY = 111;
            obj_js.SpriteWidth = 154;
            obj_js.SpriteHeight = 57;
        }
        obj_js.set_mesh_uv();
    }
    /// <summary>
    /// Color numbers 1 to 6 select materials 0 to 5; any other number returns null.
    /// </summary>
    public virtual Material get_text_color(int _color) {
        switch (_color) {
            case 1: return Color_Material[0];
            case 2: return Color_Material[1];
            case 3: return Color_Material[2];
            case 4: return Color_Material[3];
            case 5: return Color_Material[4];
            case 6: return Color_Material[5];
        }
        return null;
    }
    /// <summary>
    /// Uses the part of U_Id before the first "h" as the user id; for "123h5" that is "123". An id
    /// without "h" makes IndexOf return -1, and Substring then throws. The result is null when none
    /// of the first 32 users match.
    /// </summary>
    public virtual int[] get_gender_pic(string U_Id) {
        int[] _arr = null;
        string _id = U_Id.Substring(0, U_Id.IndexOf("h"));
        for (var _j = 0; _j < 32; _j++) {
            object _userinfo = HxArray.getChildByIndex(((Array) userInfo), _j);
            if (Reflect.field(_userinfo, "user_id") + string.Empty == _id) {
                int _intValue = Convert.ToInt32(Reflect.field(_userinfo, "gender"));
                // Gender 0 gives {0, 0} and any other value gives {83, 0}, the same pairs
                // set_soul_pic returns for Female and Male.
                if (_intValue == 0) _arr = new int[2];
                else _arr = new int[] {83, 0};
                return _arr;
            }
        }
        return null;
    }
    /// <summary>
    /// Maps a soul or gender name to a tile coordinate pair; unknown names get {0, 0}, the same as
    /// Female.
    /// </summary>
    public virtual int[] set_soul_pic(string soulString) {
        int[] _arr = null;
        switch (soulString) {
            case "BAIHU": _arr = new int[] {1621, 730}; break;
            case "QINGLONG": _arr = new int[] {1702, 730}; break;
            case "XUANWU": _arr = new int[] {1459, 730}; break;
            case "YANDI": _arr = new int[] {1783, 730}; break;
            case "ZHUQUE": _arr = new int[] {1540, 730}; break;
            case "Male": _arr = new int[] {83, 0}; break;
            case "Female": _arr = new int[2]; break;
            default: _arr = new int[2]; break;
        }
        return _arr;
    }
    public void Main() {}
}
