/// <summary>
/// Handles a release on one side's lower dialogue button, named by Left_Right. If that side is
/// active and either the typing is done or an earlier click was recorded, it clears the shared text
/// and flags, moves that side's panel aside, hides its portrait and text, and posts a Skip event.
/// Otherwise, an active side only records the click and calls set_word_time. For example, a first
/// click during typing records the click, and a second click skips.
/// </summary>
[System.Serializable]
public class SenceDialogue_Down_Button_RT : UnityEngine.MonoBehaviour {
    SenceDialogueAccept script_p;
    public string Left_Right;
    bool left_all;
    bool right_all;
    public virtual void Awake() {
        // SenceDialogue(Clone) must exist when Awake runs; otherwise GetComponent is called on
        // null.
        script_p = (SenceDialogueAccept)((SenceDialogueAccept)(UnityEngine.GameObject.Find("SenceDialogue(Clone)").GetComponent("SenceDialogueAccept")));
        left_all = (bool)(false);
        right_all = (bool)(false);
    }

    public virtual void on_release() {
        if (((((bool)(Left_Right == "Left") && (bool)script_p.Left)) || ((bool)(((bool)(Left_Right == "Right") && (bool)script_p.Right))))) {
            // When any slot reports get_all(), both flags are set, so this click takes the skip
            // path.
            if (((bool)(script_p.get_word_screen()) == true)) {
                left_all = (bool)(true);
                right_all = (bool)(true);
            }
            if (((((bool)left_all) || ((bool)right_all))) == true) {
                haxe.lang.DynamicObject dy_old = new haxe.lang.DynamicObject();
                Reflect.setField((object)(dy_old), "EventType", (object)("click"));
                Reflect.setField((object)(dy_old), "EventNode", (object)("SenceDialogue"));
                Reflect.setField((object)(dy_old), "EventFrom", (object)("UISkip"));
                Reflect.setField((object)(dy_old), "EventThingsName", (object)("Skip"));
                Reflect.setField((object)(dy_old), "EventParam", (object)(null));
                // Shared state is cleared before hiding. With Left and Right now false, the checks
                // at the end of this method no longer match.
                script_p.Des_String = (string)(null);
                script_p.Left = (bool)(false);
                script_p.Right = (bool)(false);
                right_all = (bool)(false);
                left_all = (bool)(false);
                script_p.set_word_time();
                string side = (Left_Right);
                if (side == "Left") {
                    UnityEngine.Vector3 left_pos = (UnityEngine.Vector3)(script_p.Trans_Change[0].localPosition);
                    // Moves the left panel to x = -10; the right branch uses x = 10.
                    left_pos.x = -10;
                    script_p.Trans_Change[0].localPosition = (UnityEngine.Vector3)(left_pos);
                    script_p.set_postion_people((int)(0), (bool)(false));
                    // A hide with null text clears all four slots and flips this side's slot
                    // index.
                    script_p.set_Word_screen((int)(0), (bool)(false), (string)(null), (float)(0.000000));
                } else if (side == "Right") {
                    UnityEngine.Vector3 right_pos = (UnityEngine.Vector3)(script_p.Trans_Change[1].localPosition);
                    right_pos.x = 10;
                    script_p.Trans_Change[1].localPosition = (UnityEngine.Vector3)(right_pos);
                    script_p.set_postion_people((int)(1), (bool)(false));
                    script_p.set_Word_screen((int)(1), (bool)(false), (string)(null), (float)(0.000000));
                }
                // Posted only after the local cleanup, so the dialogue is already reset when
                // listeners react.
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", (object)(dy_old));
            }
        }
        // A click on an active side that did not skip is recorded here, so the next click on that
        // side takes the skip path above.
        if (((bool)(Left_Right == "Left")) && ((bool)script_p.Left)) {
            left_all = (bool)(true);
            script_p.set_word_time();
        }
        if (((bool)(Left_Right == "Right")) && ((bool)script_p.Right)) {
            right_all = (bool)(true);
            script_p.set_word_time();
        }
    }
}
