/*
 * Handles a release on an artifact-panel button, chosen by the inspector-set EventThingsName. It
 * builds a click payload, then either updates local UI, or posts to a panel notification and
 * returns, or falls through to post the payload to "main_on_event". Local UI covers row positions,
 * the selection effect, the name label, tip texts and the buy hook. Artifacts_init_js, taken from
 * Artifacts_init_T in Awake, supplies the soul count and name label. set_lock must run before a
 * BallClick so Material_T is set.
 */
using UnityEngine;

[System.Serializable()]
public class Artifacts_Click_Event : MonoBehaviour
{
    public string EventThingsName;
    /// <summary>
    /// For ClickArtifact this is a 1-based row number from 1 to 4. BallClick shows it plus one.
    /// </summary>
    public int index;
    public bool isBuy;
    public Transform hook_t;
    public Transform tip_t;
    /// <summary>
    /// Needs at least four entries, since ClickArtifact reads item_t[0] through item_t[3].
    /// </summary>
    public Transform[] item_t;
    public Transform Artifacts_init_T;
    public Transform Select_Effect_T;
    private bool isLock;
    /// <summary>
    /// Needs at least eight entries, because BallClick reads indices 6 and 7.
    /// </summary>
    private Material[] Material_T;
    private Artifacts_Init Artifacts_init_js;
    public virtual void Awake() {
        isBuy=false;
        if (Artifacts_init_T) {
            Artifacts_init_js = (Artifacts_Init)((Component)Artifacts_init_T).GetComponent("Artifacts_Init");
        }
    }
    public virtual void set_lock(bool b,Material[] arr) {
        isLock=b;
        Material_T=arr;
    }
    public virtual bool get_lock() {
        return isLock;
    }
    public virtual void on_release() {
        // Releases on a button whose renderer is disabled are ignored, and nothing is posted.
        if (!((Component)this).renderer.enabled) {
            return ;
        }
        haxe.lang.DynamicObject EventParam=new haxe.lang.DynamicObject();
        Reflect.setField(EventParam,"EventType","click");
        Reflect.setField(EventParam,"EventNode","Artifact");
        Reflect.setField(EventParam,"EventFrom","UIArtifact");
        Reflect.setField(EventParam,"EventThingsName",EventThingsName);
        Reflect.setField(EventParam,"EventParam",null);
        switch (EventThingsName) {
            case "Hide": {
                // With souls still held, Hide opens the confirmation tip instead. With none, it
                // falls through and posts "Hide" to main.
                if (Artifacts_init_js.currentSouldNum>0) {
                    Reflect.setField(EventParam,"EventThingsName","CloseShow");
                    NotificationCenter.DefaultCenter().PostNotification(this,"Artifacts_Close_Tip_Show_Hide",EventParam);
                    return ;
                }
                break;
            }
            // Closes the confirmation tip and sends nothing to main.
            case "cancleHide": {
                Reflect.setField(EventParam,"EventThingsName","CloseHide");
                NotificationCenter.DefaultCenter().PostNotification(this,"Artifacts_Close_Tip_Show_Hide",EventParam);
                return ;
            }
            case "sureHide": {
                // A confirmed hide is renamed to "Hide" so main sees the same name as an
                // unconfirmed one.
                Reflect.setField(EventParam,"EventThingsName","Hide");
                break;
            }
            case "ClickArtifact": {
                // Raises row index to y 0 and drops the other three to y -100. For example, index
                // 2 raises item_t[1].
                int i = 1;
                while (i<5) {
                    Transform Transform_P = item_t[i-1];
                    if (i==index) {
                        int pY = 0;
                        Vector3 vTemp = Transform_P.localPosition;
                        vTemp.y = pY;
                        Transform_P.localPosition=vTemp;
                    } else {
                        int pY1 = -100;
                        Vector3 vTemp = Transform_P.localPosition;
                        vTemp.y = pY1;
                        Transform_P.localPosition=vTemp;
                    }
                    i++;
                }
                // Works out as index*1.145 and is applied to x. For example, index 2 gives 2.29.
                float pZ = index*0.145f+index;
                Vector3 vTemp1 = ((Component)Select_Effect_T).transform.localPosition;
                vTemp1.x = pZ;
                ((Component)Select_Effect_T).transform.localPosition=vTemp1;
                // An index outside 1 to 4 leaves the name label unchanged.
                switch (index) {
                    case 1: {
                        set_text(Artifacts_init_js.ball_name,"星陨");
                        break;
                    }
                    case 2: {
                        set_text(Artifacts_init_js.ball_name,"圣衣");
                        break;
                    }
                    case 3: {
                        set_text(Artifacts_init_js.ball_name,"箴言");
                        break;
                    }
                    case 4: {
                        set_text(Artifacts_init_js.ball_name,"龙族图腾");
                        break;
                    }
                    default: {
                        break;
                    }
                }
                Reflect.setField(EventParam,"EventParam",index);
                break;
            }
            case "BallClick": {
                TextMesh Upg_Level_Text = (TextMesh)((Component)tip_t.Find("Artifacts_Tips_level_text")).GetComponent(typeof(TextMesh));
                // Shows the level as index+1, so index 0 displays "1".
                Upg_Level_Text.text = ((index+1))+string.Empty;
                Transform Select_Obj = tip_t.Find("Artifacts_Tips_statu_text");
                TextMesh Upg_Tip_Text = (TextMesh)((Component)Select_Obj).GetComponent(typeof(TextMesh));
                string txt = null;
                // A locked ball shows "not activated" with material 7, and an unlocked one shows
                // "activated" with material 6.
                if (isLock) {
                    txt = "（未激活）";
                    ((Component)Select_Obj).renderer.material = Material_T[7];
                } else {
                    txt = "（已激活）";
                    ((Component)Select_Obj).renderer.material = Material_T[6];
                }
                Upg_Tip_Text.text = txt;
                Reflect.setField(EventParam,"EventParam",index);
                break;
            }
            case "Upgrade": {
                // Posts to main with a null parameter and no local change.
                break;
            }
            case "AutoUpgrade": {
                ClickLayer.NowClickLayer = 1;
                ((Component)this).transform.parent.localPosition = new Vector3(-10,-10,-10);
                break;
            }
            case "CostGold": {
                // Toggles the hook's visibility and isBuy together and sends the new isBuy.
                // Without hook_t the event still posts with a null parameter.
                if (hook_t) {
                    if (!isBuy) {
                        ((Component)hook_t).renderer.enabled = true;
                        isBuy = true;
                    } else {
                        ((Component)hook_t).renderer.enabled = false;
                        isBuy = false;
                    }
                    Reflect.setField(EventParam,"EventParam",isBuy);
                }
                break;
            }
            case "BallTips": {
                if (tip_t) {
                    ((Component)tip_t).transform.localPosition = new Vector3(0,-1000,0);
                    ClickLayer.NowClickLayer = 1;
                }
                return ;
            }
            case "ExplainShow": {
                // The four explain cases forward the unchanged payload to their panel's
                // notification and skip main.
                NotificationCenter.DefaultCenter().PostNotification(this,"Artifacts_Explain_Show_Hide",EventParam);
                return ;
            }
            case "ExplainHide": {
                NotificationCenter.DefaultCenter().PostNotification(this,"Artifacts_Explain_Show_Hide",EventParam);
                return ;
            }
            case "CountExplainShow": {
                NotificationCenter.DefaultCenter().PostNotification(this,"Artifacts_Count_Explain_Show_Hide",EventParam);
                return ;
            }
            case "CountExplainHide": {
                NotificationCenter.DefaultCenter().PostNotification(this,"Artifacts_Count_Explain_Show_Hide",EventParam);
                return ;
            }
        }
        // Reached by these cases: Hide with no souls, sureHide, ClickArtifact, BallClick, Upgrade,
        // AutoUpgrade and CostGold. Names matching no case also reach it.
        NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",EventParam);
    }
    private void set_text(Transform obj,string str) {
        TextMesh Upg_Level_Text = (TextMesh)((Component)obj).GetComponent(typeof(TextMesh));
        Upg_Level_Text.text = str;
    }
    public virtual void Main() {}
}
