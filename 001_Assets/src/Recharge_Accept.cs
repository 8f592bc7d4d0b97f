/*
 * Handles the recharge window by listening for on_HxRecharge_Accept, whose EventThingsName chooses
 * between showing the window, starting a purchase and closing it. A purchase first passes a
 * two-second click guard. start_pay_money then shows the loading window, maps the pack type to an
 * amount and sends a signed request to the main server. On a zero result code it hands the
 * server's content to Bonjour.pay_money; other codes become tip texts. The loading window is
 * hidden one second after the reply or error.
 */
using System.Collections;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Recharge_Accept : MonoBehaviour
{
    /// <summary>
    /// Each of the nine slots must hold a TextMesh object, because init_pay_unit writes the same
    /// currency unit text into all of them.
    /// </summary>
    public GameObject[] PayUnitText = new GameObject[9];

    public void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxRecharge_Accept");
        init_pay_unit();
    }

    private void init_pay_unit()
    {
        string str = Bonjour.get_pay_unit();
        for (int i = 0; i < PayUnitText.Length; i++)
        {
            TextMesh txt = PayUnitText[i].GetComponent<TextMesh>();
            txt.text = str;
        }
    }

    /// <summary>
    /// Set to 1 while a purchase is being started and back to 0 two seconds later; any Recharge
    /// event that arrives in between is dropped.
    /// </summary>
    public byte btnShelfter = 0;

    public void on_HxRecharge_Accept(Notification e)
    {
        string message = Reflect.field(e.data, "EventThingsName") as string;
        if (message == "Show")
        {
            Und3WindowId.SetLayer(ClickLayer.NowClickLayer, (int)Und3WindowId.WIN_IDs._ID_ING_注離렀챛);
        }
        else if (message == "Recharge")
        {
            StartCoroutine(on_HxRecharge_Accept_Recharge((DynamicObject)Reflect.field(e.data, "EventParam")));
        }
        else if (message == "Hide")
        {
            // Hide restores the window id and click layer saved when Show set the layer, then
            // destroys this window.
            Und3WindowId.SetId((int)Und3WindowId.WIN_IDs._ID_ING_借窟뒈路, Und3WindowId.Get_WIN_old_id());
            ClickLayer.NowClickLayer = Und3WindowId.Get_WIN_old_layer();

            DestroyImmediate(gameObject);
        }
    }

    public IEnumerator on_HxRecharge_Accept_Recharge(DynamicObject _v)
    {
        // The guard is released after a fixed two seconds, not when start_pay_money finishes,
        // because that coroutine is started separately and not awaited.
        if (btnShelfter == 1) yield break;
        btnShelfter = 1;
        StartCoroutine(start_pay_money(System.Convert.ToInt32(Reflect.field(_v, "Type"))));
        yield return new WaitForSeconds(2);
        btnShelfter = 0;
    }

    public IEnumerator start_pay_money(int Type)
    {
        DynamicObject EventMessage = new DynamicObject();
        Reflect.setField(EventMessage, "EventType", "click");
        Reflect.setField(EventMessage, "EventNode", "Loding_Send");
        Reflect.setField(EventMessage, "EventFrom", "UIChargeLoading");
        Reflect.setField(EventMessage, "EventThingsName", "Show");
        Reflect.setField(EventMessage, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventMessage);

        int nums = 0;
        // Types 1–9 map to the amounts below. Any other type leaves nums at 0, and the request is
        // still sent.
        switch (Type)
        {
            case 1: nums = 100; break;
            case 2: nums = 300; break;
            case 3: nums = 500; break;
            case 4: nums = 1000; break;
            case 5: nums = 3000; break;
            case 6: nums = 5000; break;
            case 7: nums = 10000; break;
            case 8: nums = 20000; break;
            case 9: nums = 50000; break;
        }
        string URL;
        URL = SHUserInfo.MAIN_SERVER_LINK;

        // The signature covers the same fields as the JSON below, as key=value pairs in
        // alphabetical key order followed by a fixed suffix. The URL-escaped string is upper-cased
        // before hashing, so the server has to hash the same form to match sig.
        string eess = WWW.EscapeURL(
                 "areaId=" + SHUserInfo.NowPlatformServerId +
                 "&nums=" + nums + "&openid=" +
                 SHUserInfo.NowPlatformAccountId + "&pf=" + SHUserInfo.NowPlatform +
                 "&sessionid=" + SHUserInfo.sessionid + "&user_id=" + SHUserInfo.UserId + "<SIGN_SALT>"
                 );
        string sig = md5CS.Md5Sum(eess.ToUpper());
        URL = URL + WWW.EscapeURL(
                 "{\"ServerData\":{\"pf\":\"" +
                 SHUserInfo.NowPlatform +
                 "\",\"openid\":\"" + SHUserInfo.NowPlatformAccountId + "\",\"areaId\":\"" + SHUserInfo.NowPlatformServerId + "\",\"user_id\":\"" + SHUserInfo.UserId + "\",\"sessionid\":\"" + SHUserInfo.sessionid + "\",\"nums\":\"" + nums + "\",\"sig\":\"" + sig + "\"},\"Code\":\"1002_100\"}"
                 );

        WWW www = new WWW(URL);
        yield return www;
        if (www.error != null)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "reconnect_server_show_tip", null);
        }
        else
        {
            // The reply is URL-unescaped before it is parsed as JSON, and the result code is read
            // from ServerData.code.
            string Result = WWW.UnEscapeURL(www.text);
            DynamicObject _v = (DynamicObject)haxe.Json.parse(Result);
            int code = System.Convert.ToInt32(Reflect.field(Reflect.field(_v, "ServerData"), "code"));
            if (code != 0)
            {
                switch (code)
                {
                    case -2: NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>썩覩俚륜눔灌冷돕"); break;
                    case -3: NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", ""); break;
                    case -4: NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>궨츰륜눔錤ældelete"); break;
                    case -5: NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>푠콤꼇攣횅"); break;
                    // For -9999 the tip shows the server's own php_msg from ServerData.content
                    // when it is present, and otherwise the same fallback text used for unknown
                    // codes.
                    case -9999:
                        DynamicObject _content = (DynamicObject)Reflect.field(Reflect.field(_v, "ServerData"), "content");
                        object _data = Reflect.field(_content, "php_msg");
                        if (_data != null)
                        {
                            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>" + _data);
                        }
                        else
                        {
                            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>灌列");
                        }
                        break;
                    default:
                        NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>灌列");
                        break;
                }
            }
            else
            {
                // On success the server's content gets the chosen amount and a product id added
                // before it is passed to the platform payment call.
                DynamicObject _content = (DynamicObject)Reflect.field(Reflect.field(_v, "ServerData"), "content");

                Reflect.setField(_content, "nums", nums);
                Reflect.setField(_content, "productId", "com.lanrato3.91gold");
                Bonjour.pay_money(this, _content);
            }
        }
        // This runs after the error path, the failure codes and the success path alike. It reuses
        // the same message object with EventThingsName switched to Hide, so the loading window is
        // closed.
        yield return new WaitForSeconds(1);

        Reflect.setField(EventMessage, "EventThingsName", "Hide");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventMessage);//close load window_load
    }
}
