/*
 * Runs a timed question panel. An "Init" notification fills the question and four answer labels
 * from the event payload and stores the allowed time. Update then redraws a countdown label at
 * most once per 1000 timestamp units. When time runs out it shows zeros, posts a "TimeOut" click
 * event to "main_on_event" and stops. The textTransform slots are: 0 countdown, 1 to 4 answers, 5
 * question text.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable()]
public class Answer_Init : MonoBehaviour
{
    /// <summary>
    /// Allowed duration, read from the payload's "Time" field and added to TagTime to get the
    /// deadline.
    /// </summary>
    private double CoolTime;
    /// <summary>
    /// Timestamp of the most recent on_HxAnswerInfo notification, used as the start of the
    /// countdown.
    /// </summary>
    private double TagTime;
    private double CountdownTimer;
    private double nowTime;
    private double lastTime;
    private Common_Param_function CommonJs;
    private bool IsInit;
    public Transform[] textTransform;
    public virtual void Awake() {
        selectAnswer(0);
        CommonJs = Common_Param_function.Instance();
        NotificationCenter.DefaultCenter().AddObserver(this,"on_HxAnswerInfo");
        nowTime = 0;
        // With -1 as the last refresh time, the first Update after Init passes the 1000-unit gap
        // check for any timestamp above 999.
        lastTime = -1;
     }
    public virtual void on_HxAnswerInfo(Notification e) {
        // Set before the "Init" check, so any notification on this channel moves the countdown
        // base, not only Init.
        TagTime = HxDate.timestamp_utc;
        if (RuntimeServices.EqualityOperator(Reflect.field(e.data,"EventThingsName"),"Init")) {
            IsInit = true;
            var Param = Reflect.field(e.data,"EventParam");
            string QuestionStr = (string)RuntimeServices.Coerce(Reflect.field(Param,"Question"),typeof(string));
            TextWarp TW = (TextWarp)((Component)textTransform[5]).GetComponent("TextWarp");
            TW.or_text=QuestionStr;
            TW.fomat_text();
            CoolTime = RuntimeServices.UnboxDouble(Reflect.field(Param,"Time"));
            var Arr = Reflect.field(Param,"Answers");
            // Each answer is looked up by index 0 to 3 and joined with an empty string, so
            // non-string entries still become label text.
            set_gameobject_text_contents(textTransform[1],HxArray.getChildByIndex(((Array)RuntimeServices.Coerce(Arr,typeof(Array))),0)+string.Empty);
            set_gameobject_text_contents(textTransform[2],HxArray.getChildByIndex(((Array)RuntimeServices.Coerce(Arr,typeof(Array))),1)+string.Empty);
            set_gameobject_text_contents(textTransform[3],HxArray.getChildByIndex(((Array)RuntimeServices.Coerce(Arr,typeof(Array))),2)+string.Empty);
            set_gameobject_text_contents(textTransform[4],HxArray.getChildByIndex(((Array)RuntimeServices.Coerce(Arr,typeof(Array))),3)+string.Empty);
        }
    }
    public virtual void selectAnswer(int num) {
        Transform TransformObj = ((Component)this).transform.Find("AnswerPart_Text/AnswerPart_hook");
        if (num==0) {
            int Position_Y = -10;
            Vector3 vTemp = ((Component)TransformObj).transform.localPosition;
            vTemp.y = Position_Y;
            ((Component)TransformObj).transform.localPosition=vTemp;
        } else {
            // Places the hook on answer row num, spaced 0.319081 apart. For example, num 1 gives y
            // 2.163035 and num 3 gives 2.163035+2*0.319081=2.801197.
            float Position_Y = 2.163035f+(num-1)*0.319081f;
            Vector3 vTemp = ((Component)TransformObj).transform.localPosition;
            vTemp.y = Position_Y;
            ((Component)TransformObj).transform.localPosition=vTemp;
        }
    }
    public virtual void set_gameobject_text_contents(Transform name_T,string text_s) {
        TextMesh Name_Text1=null;
        Name_Text1=(TextMesh)((Component)name_T).GetComponent(typeof(TextMesh));
        Name_Text1.text=text_s;
    }
    public virtual void  Update() {
        if (IsInit) {
            nowTime=HxDate.timestamp_utc;
            // Remaining time is deadline minus now. For example, TagTime 5000 with CoolTime 30000
            // at now 20000 leaves 15000.
            CountdownTimer=CoolTime+TagTime-HxDate.timestamp_utc;
            if (((nowTime-lastTime))>1000) {
                lastTime=nowTime;
                // Covers both zero and negative remaining time, so a late frame still triggers the
                // timeout.
                if (!(CountdownTimer>0)) {
                    set_gameobject_text_contents(textTransform[0],"00:00:00");
                    haxe.lang.DynamicObject EventParam=new haxe.lang.DynamicObject();
                    Reflect.setField(EventParam,"EventType","click");
                    Reflect.setField(EventParam,"EventNode","Answer");
                    Reflect.setField(EventParam,"EventFrom","UIAnswer");
                    Reflect.setField(EventParam,"EventThingsName","TimeOut");
                    Reflect.setField(EventParam,"EventParam",null);
                    NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",EventParam);
                    // Clearing the flag means TimeOut is posted once, until another Init arrives.
                    IsInit = false;
                } else {
                    set_gameobject_text_contents(textTransform[0],HxDate.time_to_string_format(CountdownTimer,"HH:mm:ss"));
                }
            }
        }
    }
    public virtual void Main() {}
}
