/*
 * Runs one account-settings button, whose behaviour is picked by the btnName string when
 * on_release fires. "Management", "password" and "email" move a panel to a fixed on-screen
 * position, set the shared click layer and pick that panel's greeting text. "setpassward" and
 * "bingding" read input fields from a panel and start a coroutine that checks them, posts a signed
 * form built from them, and parses the JSON reply. On success the coroutine moves the panels to
 * -1000 on each axis and resets the click layer to 1. On failure it hands the reply code to
 * deal_code, which forwards it to a shared error handler by notification.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Setting_Page_Management_Account_Btn : MonoBehaviour
{
    /// <summary>
    /// Root of the first-level management panel; the coroutines also move it away once a change
    /// succeeds.
    /// </summary>
    public Transform management_T;
    public Transform setpassward_T;
    public Transform bingdingmail_T;
    public string btnName;
    /// <summary>
    /// Holds whichever greeting TextMesh the last on_release found; a call that finds none leaves
    /// the old one in place.
    /// </summary>
    private TextMesh userName_txt;
    private Common_Input_KeyBoard old_passward_txt;
    private Common_Input_KeyBoard new_passward_txt;
    private Common_Input_KeyBoard sure_passward_txt;
    private Common_Input_KeyBoard user_passward_txt;
    private Common_Show_KeyBoard mail_txt;
    private Common_Show_KeyBoard phone_txt;

    public Setting_Page_Management_Account_Btn()
    {
    }

    public virtual void Awake()
    {
    }

    /// <summary>
    /// Each button instance runs one branch per release; an unknown or null btnName matches no
    /// branch, but the greeting is still refreshed if a TextMesh was found earlier.
    /// </summary>
    public virtual void on_release()
    {
        string a;
        if ((string) null != (object) (a = this.btnName))
        {
            if (a == "Management")
            {
                // The management page uses click layer 2, while its password and email sub-pages
                // use 3.
                ClickLayer.NowClickLayer = 2;
                this.userName_txt = (TextMesh) (object) (this.management_T.FindChild("User_Account_Management_Page_First_Text").GetComponent("TextMesh"));
                // The three panels share this one position, so showing a panel means moving it
                // here rather than enabling it.
                this.management_T.transform.localPosition = new Vector3(0.5652187f, -0.1209955f, 10f);
            }
            else if (a == "password")
            {
                ClickLayer.NowClickLayer = 3;
                this.userName_txt = (TextMesh) (object) (this.setpassward_T.FindChild("User_Account_Management_Page_ChangePassward_First_Text").GetComponent("TextMesh"));
                this.setpassward_T.transform.localPosition = new Vector3(0.5652187f, -0.1209955f, 10f);
            }
            else if (a == "email")
            {
                ClickLayer.NowClickLayer = 3;
                this.userName_txt = (TextMesh) (object) (this.bingdingmail_T.FindChild("User_Account_Management_Page_Binding_First_Text").GetComponent("TextMesh"));
                this.bingdingmail_T.transform.localPosition = new Vector3(0.5652187f, -0.1209955f, 10f);
            }
            else if (a == "bingding")
            {
                // Children are looked up by name on each release, so the fields are re-read before
                // every binding attempt.
                this.phone_txt = (Common_Show_KeyBoard) (object) (this.bingdingmail_T.FindChild("User_Account_Management_Page_Bingding_PhoneNum_bg").GetComponent("Common_Show_KeyBoard"));
                this.mail_txt = (Common_Show_KeyBoard) (object) (this.bingdingmail_T.FindChild("User_Account_Management_Page_Binding_Mail_bg").GetComponent("Common_Show_KeyBoard"));
                this.user_passward_txt = (Common_Input_KeyBoard) (object) (this.bingdingmail_T.FindChild("User_Account_Management_Page_Bingding_password_bg").GetComponent("Common_Input_KeyBoard"));
                this.StartCoroutine_Auto(this.bingding_email_phone());
            }
            else if (a == "setpassward")
            {
                this.old_passward_txt = (Common_Input_KeyBoard) (object) (this.setpassward_T.FindChild("User_Account_Management_Page_ChangePassward_OlePassward_bg").GetComponent("Common_Input_KeyBoard"));
                this.new_passward_txt = (Common_Input_KeyBoard) (object) (this.setpassward_T.FindChild("User_Account_Management_Page_ChangePassward_NewPassward_bg").GetComponent("Common_Input_KeyBoard"));
                this.sure_passward_txt = (Common_Input_KeyBoard) (object) (this.setpassward_T.FindChild("User_Account_Management_Page_ChangePassward_SurePassward_bg").GetComponent("Common_Input_KeyBoard"));
                this.StartCoroutine_Auto(this.set_passward());
            }
        }
        // Runs after every branch, so the form buttons also rewrite a greeting if an earlier
        // release cached one.
        if (null != (UnityEngine.Object) this.userName_txt)
            this.userName_txt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("你好，【", Bonjour.get_nick_name()), "】");
    }

    /// <summary>
    /// Checks are done in order and the first failing one posts a tip and ends the coroutine, so at
    /// most one tip shows per attempt.
    /// </summary>
    public virtual IEnumerator set_passward()
    {
        if (this.old_passward_txt.InputString == null || this.old_passward_txt.InputString == string.Empty)
        {
            NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>旧密码不能为空！");
            yield break;
        }
        if (this.new_passward_txt.InputString == null || this.new_passward_txt.InputString == string.Empty)
        {
            NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>新密码不能为空！！");
            yield break;
        }
        // Length must be 6 to 12 inclusive: a 5-character password is rejected, and 6 or 12
        // characters pass.
        if (Extensions.get_length(this.new_passward_txt.InputString) < 6 || Extensions.get_length(this.new_passward_txt.InputString) > 12)
        {
            NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>新密码位数不对");
            yield break;
        }
        if (this.sure_passward_txt.InputString == null || this.sure_passward_txt.InputString == string.Empty)
        {
            NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>确认密码不能为空！！");
            yield break;
        }
        // Runs only after both fields are known to be non-empty, so this compares two real
        // entries.
        if (this.new_passward_txt.InputString != this.sure_passward_txt.InputString)
        {
            NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>输入的两次密码不一致！");
            yield break;
        }
        // The endpoint path is appended to the base address held in SHUserInfo.php_login_charge.
        string URL = RuntimeServices.op_Addition(SHUserInfo.php_login_charge, "user/modify/");
        WWWForm form = new WWWForm();
        form.AddField("username", Bonjour.get_nick_name());
        form.AddField("oldpassword", this.old_passward_txt.InputString);
        form.AddField("npassword", this.new_passward_txt.InputString);
        form.AddField("repassword", this.sure_passward_txt.InputString);
        // The signature string lists the same fields as the form, keys in alphabetical order,
        // followed by a constant suffix. It is URL-escaped, then uppercased and hashed below, so
        // the server has to rebuild it the same way. For example,
        // npassword=abc123&oldpassword=x&repassword=abc123&username=N plus the suffix.
        string ss = WWW.EscapeURL(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("npassword=", this.new_passward_txt.InputString), "&oldpassword="), this.old_passward_txt.InputString), "&repassword="), this.sure_passward_txt.InputString), "&username="), Bonjour.get_nick_name()), "SIGN_SECRET"));
        string sig = md5CS.Md5Sum(ss.ToUpper());
        form.AddField("sig", sig);
        WWW www = new WWW(URL, form);
        // Yielding the WWW object lets Unity resume this coroutine on a later frame; the loop also
        // ends as soon as an error appears.
        while (!www.isDone && www.error == null)
            yield return www;
        // Transport errors get a reconnect prompt instead of a tip, and the reply body is not
        // read.
        if (www.error != null)
            NotificationCenter.DefaultCenter().PostNotification((object) this, "reconnect_server_show_tip", (object) null);
        else {
            string _result = WWW.UnEscapeURL(www.text);
            object obj = haxe.Json.parse(_result);
            // If the parsed value is not already a DynamicObject it is coerced, so the field reads
            // below always work on that type.
            if (!(obj is haxe.lang.DynamicObject))
                obj = RuntimeServices.Coerce(obj, typeof (haxe.lang.DynamicObject));
            haxe.lang.DynamicObject _data = (haxe.lang.DynamicObject) obj;
            // A code of 0 means success; any other value is passed on to deal_code.
            int _code = RuntimeServices.UnboxInt32(Reflect.field((object) _data, "code"));
            if (_code == 0) {
                NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>修改密码成功！");
                // Both the password panel and its parent management panel are moved to -1000,
                // which closes the whole flow, and the click layer drops to 1.
                this.setpassward_T.transform.localPosition = new Vector3(-1000f, -1000f, -1000f);
                this.management_T.transform.localPosition = new Vector3(-1000f, -1000f, -1000f);
                ClickLayer.NowClickLayer = 1;
            }
            else {
                // Password failures show a generic tip and also forward the code, whereas binding
                // failures only forward it.
                NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>修改密码失败！");
                this.deal_code(_code, (object) Reflect.field((object) _data, "content"));
            }
        }
    }

    /// <summary>
    /// Email and password are required, while phone is optional; the nested else blocks end the
    /// coroutine after the first missing field.
    /// </summary>
    public virtual IEnumerator bingding_email_phone()
    {
        if (this.mail_txt.InputString == null || this.mail_txt.InputString == string.Empty)
        {
            NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>邮箱不能为空");
        }
        else
        {
            if (this.user_passward_txt.InputString == null || this.user_passward_txt.InputString == string.Empty)
            {
                NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>用户密码不能为空！！");
            }
            else
            {
                string URL = RuntimeServices.op_Addition(SHUserInfo.php_login_charge, "user/binding/");
                WWWForm form = new WWWForm();
                form.AddField("username", Bonjour.get_nick_name());
                form.AddField("password", this.user_passward_txt.InputString);
                form.AddField("email", this.mail_txt.InputString);
                string phone_num_txt = (string) null;
                string ss = (string) null;
                // With no phone number, the phone key is left out of both the form and the
                // signature string, so the two always list the same fields.
                if (this.phone_txt.InputString == null || this.phone_txt.InputString == string.Empty)
                {
                    ss = WWW.EscapeURL(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("email=", this.mail_txt.InputString), "&password="), this.user_passward_txt.InputString), "&username="), Bonjour.get_nick_name()), "SIGN_SECRET"));
                }
                else
                {
                    phone_num_txt = this.phone_txt.InputString;
                    form.AddField("phone", phone_num_txt);
                    // Keys stay in alphabetical order (email, password, phone, username) so the
                    // signature lines up with the form.
                    ss = WWW.EscapeURL(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("email=", this.mail_txt.InputString), "&password="), this.user_passward_txt.InputString), "&phone="), phone_num_txt), "&username="), Bonjour.get_nick_name()), "SIGN_SECRET"));
                }
                // Uses the same uppercase-then-MD5 signing step as set_passward.
                string sig = md5CS.Md5Sum(ss.ToUpper());
                form.AddField("sig", sig);
                WWW www = new WWW(URL, form);
                while (!www.isDone && www.error == null)
                    yield return www;
                if (www.error != null)
                    NotificationCenter.DefaultCenter().PostNotification((object) this, "reconnect_server_show_tip", (object) null);
                else {
                    string _result = WWW.UnEscapeURL(www.text);
                    object obj = haxe.Json.parse(_result);
                    if (!(obj is haxe.lang.DynamicObject))
                        obj = RuntimeServices.Coerce(obj, typeof (haxe.lang.DynamicObject));
                    haxe.lang.DynamicObject _data = (haxe.lang.DynamicObject) obj;
                    int _code = RuntimeServices.UnboxInt32(Reflect.field((object) _data, "code"));
                    if (_code == 0) {
                        NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object) "<s:0.042><c:ffff00>绑定成功!");
                        // Closes the binding panel and the management panel and returns to click
                        // layer 1, just as a successful password change does.
                        this.bingdingmail_T.transform.localPosition = new Vector3(-1000f, -1000f, -1000f);
                        this.management_T.transform.localPosition = new Vector3(-1000f, -1000f, -1000f);
                        ClickLayer.NowClickLayer = 1;
                    }
                    else this.deal_code(_code, (object) Reflect.field((object) _data, "content"));
                }
            }
        }
    }

    /// <summary>
    /// Wraps the code and the server's content in an object with isReconnect set to false. Any
    /// listener on php_Error_code_handle can then tell these non-zero reply codes apart from
    /// network failures, which post reconnect_server_show_tip instead.
    /// </summary>
    public virtual void deal_code(int code, object _content)
    {
        haxe.lang.DynamicObject context = new haxe.lang.DynamicObject();
        Reflect.setField((object) context, "code", (object) code);
        Reflect.setField((object) context, "isReconnect", (object) false);
        Reflect.setField((object) context, "php_msg", _content);
        NotificationCenter.DefaultCenter().PostNotification((object) this, "php_Error_code_handle", (object) context);
    }

    public virtual void Main()
    {
    }
}
