/*
 * Keeps a purchase count for each of four pack types, shows it in txt_Ttransform, and lets the
 * add/down buttons change it within limits. Each count starts at 1 and cannot go below 1.
 * Increments are capped by charge_can_num, which is 1000000000 until the Show event fetches real
 * caps from the server. Show also sets the window layer, and Hide restores the saved window id and
 * layer and destroys the window.
 */
using System.Collections;
using UnityEngine;
using haxe.lang;

public class Recharge_Accept_IOS : MonoBehaviour
{
    private int[] type_num;
    public Transform[] txt_Ttransform;
    private int[] charge_can_num;

    /// <summary>
    /// Needs at least four entries in txt_Ttransform and the arrays allocated by Awake.
    /// </summary>
    public void type_num_init()
    {
        TextMesh txt;
        for (int i = 0; i < 4; i++)
        {
            type_num[i] = 1;
            txt = txt_Ttransform[i].GetComponent<TextMesh>();
            txt.text = "" + type_num[i];
        }
    }

    /// <summary>
    /// type is 1-based (1–4). The text is rewritten even when the cap is hit, so the display always
    /// matches the stored count.
    /// </summary>
    public void type_num_add(int type)
    {
        if (type_num[type - 1] < charge_can_num[type - 1])
        {
            type_num[type - 1] += 1;
        }
        else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text"
               , "<s:0.042><c:ffff00>已经为最大充值数");
        }
        txt_Ttransform[type - 1].GetComponent<TextMesh>().text = "" + type_num[type - 1];
    }

    public void type_num_down(int type)
    {
        if (type_num[type - 1] >= 2)
        {
            type_num[type - 1] -= 1;
        }
        else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text"
               , "<s:0.042><c:ffff00>最小数量为1");
        }
        txt_Ttransform[type - 1].GetComponent<TextMesh>().text = "" + type_num[type - 1];
    }
    public void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxRecharge_Accept");
        // Both arrays are allocated before type_num_init runs, because it writes into type_num.
        type_num = new int[4];
        charge_can_num = new int[4];
        for (int i = 0; i < 4; i++)
        {
            charge_can_num[i] = 1000000000;
        }
        type_num_init();
    }

    public void on_HxRecharge_Accept(Notification e)
    {
        string message = Reflect.field(e.data, "EventThingsName") as string;
        if (message == "Show")
        {
            StartCoroutine(on_HxRecharge_accept_can_buy());
            Und3WindowId.SetLayer(ClickLayer.NowClickLayer, (int)Und3WindowId.WIN_IDs._ID_ING_注離렀챛);
        }
        else if (message == "Recharge")
        {
            on_HxRecharge_Accept_Recharge((DynamicObject)Reflect.field(e.data, "EventParam"));
        }
        else if (message == "Hide")
        {
            Und3WindowId.SetId((int)Und3WindowId.WIN_IDs._ID_ING_借窟뒈路, Und3WindowId.Get_WIN_old_id());
            ClickLayer.NowClickLayer = Und3WindowId.Get_WIN_old_layer();

            DestroyImmediate(gameObject);
        }
    }

    public IEnumerator on_HxRecharge_accept_can_buy()
    {
        string URL;
        URL = "http://test1.elrelix.com/api/ios/get_max_nums/?pf=iosfree";

        WWW www = new WWW(URL);
        yield return www;
        if (www.error != null)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "reconnect_server_show_tip", null);
        }
        else
        {
            string Result = WWW.UnEscapeURL(www.text);
            DynamicObject _v = (DynamicObject)haxe.Json.parse(Result);
            int code = System.Convert.ToInt32(Reflect.field(_v, "code"));
            // On a non-zero code the caps keep their previous values. On success the first four
            // entries of result replace them in order; a count already above its new cap stays as
            // it is but can no longer be raised.
            if (code != 0) yield break;
            object result = Reflect.field(_v, "result");
            for (int i = 0; i < 4; i++)
            {
                charge_can_num[i] = System.Convert.ToInt32(HxArray.getChildByIndex((Array)result, i));
            }
        }
    }

    public void on_HxRecharge_Accept_Recharge(DynamicObject _v)
    {
    }

    private void Recharge_AS_in_app_purchase(string GamePlatform, string openid, string areaId, int user_id, string sessionid, int Num, int Type)
    {
        DynamicObject EventMessage = new DynamicObject();
        Reflect.setField(EventMessage, "EventType", "click");
        Reflect.setField(EventMessage, "EventNode", "Loding_Send");
        Reflect.setField(EventMessage, "EventFrom", "UIChargeLoading");
        Reflect.setField(EventMessage, "EventThingsName", "Show");
        Reflect.setField(EventMessage, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventMessage);
        Bonjour.EnterIapTransaction(Num, Type);
    }
}
