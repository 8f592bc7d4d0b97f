/*
 * Runs the chat page from incoming chat-logic messages. Both chat_page_on_message_come and
 * on_HxChat feed one dispatcher keyed on EventThingsName. Message lists update the static
 * NowChannel, and for channel 4 they open the receiver-name panel. Single messages go to the
 * coloured text display, and search results switch the page into private chat. Show plays the
 * page's show animation, while Hide hides and destroys the page through a coroutine. The coroutine
 * then restores whichever window was stored through chat_page_set_return_window_id and resets that
 * id to the main window.
 */
using UnityEngine;
using System;
using System.Collections;
using Object = UnityEngine.Object;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable()]
public class Chat_Page_On_Message_Come : MonoBehaviour
{
    public GameObject ChatText;
    Color_Text_Bmp_Main color_text_main;
    GameObject chat_page_obj;
	/// <summary>
	/// Current channel shared with the send button, which refuses channel -1 and checks channel 4
	/// for a receiver. It is set when a message list arrives and reset to 1 on close.
	/// </summary>
	public  static 	int 	NowChannel = 1;
    bool PageShow;
    /// <summary>
    /// Window to restore when the page closes. It defaults to the main window and returns to it
    /// after each close.
    /// </summary>
    int CloseReturnWindowId;

    public Chat_Page_On_Message_Come()
    {
        CloseReturnWindowId = (int)WIN_ID.MAIN;
    }

    public  virtual 	void 	Awake () {
        CloseReturnWindowId = (int)WIN_ID.MAIN;
		NotificationCenter.DefaultCenter().AddObserver(this,"chat_page_on_message_come");
		NotificationCenter.DefaultCenter().AddObserver(this,"get_chat_page_gameobject");
        NotificationCenter.DefaultCenter().AddObserver(this, "chat_page_set_return_window_id");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxChat"); //逻辑层 HxChat 的消息
		// The coloured text component must exist on ChatText, since single messages are written
		// through it without a null check.
		color_text_main = ChatText.GetComponent<Color_Text_Bmp_Main>();
	}

    public  virtual 	void 	on_release () {
        DynamicObject info = new DynamicObject();
        Reflect.setField(info, "EventType", "click");
        Reflect.setField(info, "EventNode", "Chat_Page");
        Reflect.setField(info, "EventFrom", "UIChat_Page");
        Reflect.setField(info, "EventThingsName", "Show");
        Reflect.setField(info, "EventParam", null);
        // The Show message this posts is handled by chat_page_show once it comes back through the
        // dispatcher.
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", info);
    }

    public  virtual 	void 	on_HxChat (Notification e) { chat_page_on_message_come(e); }

    public  virtual 	void 	chat_page_on_message_come (Notification e) {
        DynamicObject recieve_info = e.data as DynamicObject;
        string EventThingsName = Reflect.field(recieve_info, "EventThingsName") as string;
        // EventThingsName values not listed here are ignored.
        if (EventThingsName == "Get_Chat_Content") {
            chat_page_on_chat_msg_list_come(Reflect.field(recieve_info, "EventParam") as DynamicObject);
        } else if (EventThingsName == "Refresh_Single_Chat_Words") {
            chat_page_on_single_chat_msg_come(Reflect.field(recieve_info, "EventParam") as DynamicObject);
        } else if (EventThingsName == "Show") {
            chat_page_show(recieve_info);
        } else if (EventThingsName == "Hide") {
            // Hide runs as a coroutine because closing waits for the hide animation before
            // destroying the page.
            StartCoroutine(chat_page_close());
        }else if(EventThingsName =="Get_Private_Chat_Player")
        {
            set_search_player_result(Reflect.field(recieve_info, "EventParam") as DynamicObject);
        }
    }
    private void set_search_player_result(DynamicObject _result)
    {
        // A false Result does nothing, so the name panel stays open. A true Result closes it and
        // passes Name on as the private chat receiver.
        if ((bool)Reflect.field(_result, "Result"))
        {
  
            NotificationCenter.DefaultCenter().PostNotification(this, "chat_input_name_page_close", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "set_chat_type_private_chat", Reflect.field(_result, "Name"));
        }
    }
public 	virtual 	void 	chat_page_show (DynamicObject _data) {
        PageShow = true;
        // Falls back to a scene search only when get_chat_page_gameobject has not supplied the
        // page. If neither finds it, nothing changes.
        if (chat_page_obj == null)
            chat_page_obj = GameObject.Find("ChatPage(Clone)");
        if (chat_page_obj != null)
        {
            ClickLayer.NowClickLayer = 1;
            chat_page_obj.animation.Play("Windows_Show");
        }
    }

    public virtual IEnumerator chat_page_close () {

        NowChannel = 1;
        PageShow = false;
        if (chat_page_obj == null)
            chat_page_obj = GameObject.Find("ChatPage(Clone)");
        if (chat_page_obj != null) {
            chat_page_obj.animation.Play("Windows_Hide");
            // Waits the length of the Animation's default clip before destroying. Unity then
            // treats the destroyed object as null, so the next show or close searches again.
            yield return new WaitForSeconds(chat_page_obj.animation.clip.length);
            UnityEngine.Object.DestroyImmediate(chat_page_obj);
        } 
            // Runs even when no page was found, so the return window is still restored.
            switch ((WIN_ID)CloseReturnWindowId)
            {
                // Example: if the name panel sent Jump with ACHIEVEMENT, closing moves
                // Ranking(Clone) back to x=0 and sets click layer 1. Ranking(Clone) and
                // FireFighting(Clone) are used without a null check.
                case WIN_ID.ACHIEVEMENT:
                    ClickLayer.NowClickLayer = 1;
                    GameObject obj = GameObject.Find("Ranking(Clone)");
                    Vector3 AchieveShowPos = obj.transform.position;
                    AchieveShowPos.x = 0;
                    obj.transform.position = AchieveShowPos;         
                    break;
                case WIN_ID.TONG_WAR_CAMP:
                    ClickLayer.NowClickLayer = 1;
                    if (GameObject.Find("WarCamp(Clone)") != null)
                    {
                        GameObject tongWarCampObj = GameObject.Find("WarCamp(Clone)");
                        Vector3 tongWarCampObjPos = tongWarCampObj.transform.position;
                        tongWarCampObjPos.x = 0;
                        tongWarCampObj.transform.position = tongWarCampObjPos;
                    }
                    break;
                case WIN_ID.WORLD_BOSS_PAGE:
                    ClickLayer.NowClickLayer = 1;
                    if (GameObject.Find("BossBattle(Clone)") != null)
                    {
                        GameObject chargeObj = GameObject.Find("BossBattle(Clone)");
                        Vector3 posChargeObj = chargeObj.transform.position;
                        posChargeObj.x = 0;
                        chargeObj.transform.position = posChargeObj;
                    }
                    break;
                case WIN_ID.LADDER5:
                     ClickLayer.NowClickLayer = 1;
                    GameObject obj1 = GameObject.Find("FireFighting(Clone)");
                    Vector3 objPos1 = obj1.transform.position;
                    objPos1.x = 0;
                    obj1.transform.position = objPos1;                    
                    break;
                case WIN_ID.CHARGE:
                    if (GameObject.Find("ChargeDart(Clone)") != null)
                    {
                        // Click layer 2 and the ChargeDart reset happen only when
                        // ChargeDart(Clone) exists. Otherwise the layer is left as it was.
                        ClickLayer.NowClickLayer = 2;
                        ChargeDart_Show_Hide chargeInitJs = GameObject.Find("ChargeDart(Clone)").GetComponent<ChargeDart_Show_Hide>();
                        chargeInitJs.reset_show_position();
                    }
                    break;
                case WIN_ID.MAIN:
                    // The main window and chat input page fall back to layer 0, or to 1 when a
                    // WarCamp(Clone) is open and is moved back to x=0.
                    ClickLayer.NowClickLayer = 0;
                    if (GameObject.Find("WarCamp(Clone)") != null)
                    {
                        ClickLayer.NowClickLayer = 1;
                        GameObject tongWarCampObj = GameObject.Find("WarCamp(Clone)");
                        Vector3 tongWarCampObjPos = tongWarCampObj.transform.position;
                        tongWarCampObjPos.x = 0;
                        tongWarCampObj.transform.position = tongWarCampObjPos;
                    }
                    break;
                case WIN_ID.CHAT_INPUT_PAGE:
                    ClickLayer.NowClickLayer = 0;
                    if (GameObject.Find("WarCamp(Clone)") != null)
                    {
                        ClickLayer.NowClickLayer = 1;
                        GameObject tongWarCampObj = GameObject.Find("WarCamp(Clone)");
                        Vector3 tongWarCampObjPos = tongWarCampObj.transform.position;
                        tongWarCampObjPos.x = 0;
                        tongWarCampObj.transform.position = tongWarCampObjPos;
                    }
                    break;
                default:
                    ClickLayer.NowClickLayer = 0;
                    break;
            }
        Und3WindowId.SetId((int)WIN_ID.CHAT_INPUT_PAGE, CloseReturnWindowId);
        // Resetting after SetId means a later close without a new Jump returns to the main window.
        CloseReturnWindowId = (int)WIN_ID.MAIN;
    }

    public  	virtual 	void 	chat_page_on_chat_msg_list_come (DynamicObject _data) {
        // The list is forwarded before NowChannel changes. The cast needs Channel to be a boxed
        // int.
        NotificationCenter.DefaultCenter().PostNotification(this, "refresh_chat_msg_list", _data);
        NowChannel = (int)Reflect.field(_data, "Channel");
        if (RuntimeServices.EqualityOperator(Reflect.field(_data, "Channel"), 4))
            NotificationCenter.DefaultCenter().PostNotification(this, "chat_input_name_page_show", Reflect.field(_data, "PrivateInfo"));
    }

    public  	virtual 	void 	chat_page_on_single_chat_msg_come (DynamicObject _data) {
        string content = Reflect.field(_data, "Content") as string;
        // The cast needs Prior to be a boxed bool. A true value also shows the content as a system
        // notice.
        bool IsPriorNotice = (bool)Reflect.field(_data, "Prior");
        color_text_main.change_text(content);
        if (IsPriorNotice)
            NotificationCenter.DefaultCenter().PostNotification(this, "system_notice_show_text", content);
    }

    public  	virtual 	void 	get_chat_page_gameobject (Notification e) {
        // Data that is not a GameObject leaves chat_page_obj null, so show and close search the
        // scene.
        chat_page_obj = e.data as GameObject;
    }

    public  	virtual 	void 	chat_page_set_return_window_id (Notification e) {
        CloseReturnWindowId = RuntimeServices.UnboxInt32(e.data);
    }
}
