/*
 * Plays an unlock sequence once when this button is released. on_release walks the entries counted
 * by MainSence_Accept.array_length and runs HxTransRemove for each one. It then stops the
 * enclosing window's updates, restores the saved click layer, posts a Done event to main_on_event
 * and destroys the window. For each entry, HxTransRemove may reveal a submenu, tweens the entry's
 * icon to a target and asks Game_Accept to create or place the item. The static
 * Game_Accept.DiamondUnlocked carries state from one entry to the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class MainSence_Button_Down_RT : MonoBehaviour
{
    public Transform Game_new_Funtion;
    public Transform Game_new_Funtion_child;
    private MainSence_Accept MainSence_Accept_my;
    /// <summary>
    /// Cleared on the first release and not set again here, so taps during the sequence do nothing.
    /// </summary>
    private bool r_flag;

    public new virtual void Awake()
    {
        MainSence_Accept_my = ((MainSence_Accept) Game_new_Funtion.GetComponent("MainSence_Accept"));
        r_flag = true;
    }

    public virtual IEnumerator on_release()
    {
        if (r_flag)
        {
            r_flag = false;
            int i = 0;
            // Sets the grandparent's local z to -3000 before any entry animates.
            float num = -3000;
            Vector3 temp_position = transform.parent.parent.localPosition;
            Vector3 p = temp_position;
            float z = ((float) num);
            p.z = z;
            ((Component) transform.parent.parent).transform.localPosition = p;
            for (i = 0; i < MainSence_Accept_my.array_length; i++)
            {
                // Each entry's coroutine finishes, then 0.2 s pass before the next one starts, so
                // entries animate strictly one after another.
                yield return StartCoroutine_Auto(
                    HxTransRemove(i));
                yield return new WaitForSeconds(((float) 0.2));
            }
            transform.parent.parent.parent.SendMessage("stop_update");
            ClickLayer.NowClickLayer = MainSence_Accept_my.old_layer;
            DynamicObject EventParams = new DynamicObject();
            Reflect.setField(EventParams,"EventType", "click");
            Reflect.setField(EventParams,"EventNode", "GameMenu");
            Reflect.setField(EventParams,"EventFrom", "UIGameMenu");
            Reflect.setField(EventParams,"EventThingsName", "Done");
            Reflect.setField(EventParams,"EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParams);
            // Destroys the great-grandparent, which is an ancestor of this object, so this
            // component goes with it; it must stay the last step.
            UnityEngine.Object.DestroyImmediate(((Component) transform.parent.parent.parent).gameObject);
        }
    }

    public virtual IEnumerator HxTransRemove(int num)
    {
        // New_Menu_trans[num] and function_trans[num + 3] describe the same entry, e.g. entry 0
        // moves function_trans[3].
        New_Menu New_Menu_p = ((New_Menu) MainSence_Accept_my.New_Menu_trans[num]);

        // Types 3 and 4 first ask their menu to show its children and wait 0.3 s; other types go
        // straight on.
        switch (((int)New_Menu_p.Gmenu_type))

        {
            case 3 :
                NotificationCenter.DefaultCenter().PostNotification(this,"exciting_activities_show_child");
                yield return new WaitForSeconds(((float) 0.3));
                break;
            case 4 :
                NotificationCenter.DefaultCenter().PostNotification(this,"expand_system_show_child");
                yield return new WaitForSeconds(((float) 0.3));
                break;
            default:
                break;
        }

        TweenPositionObject mytween_isopen = new TweenPositionObject();
        // Id 11 flies to the gem panel's world position if that object exists, else to Gmenu_V. Id
        // 1 also sets the static DiamondUnlocked, which later type 1 entries read.
        if (New_Menu_p.Gmenu_id != 11)
        {
            if (New_Menu_p.Gmenu_id == 1) {
                Game_Accept.DiamondUnlocked = true;
            }
            mytween_isopen.tweenValue = New_Menu_p.Gmenu_V;
        } else
        {
            GameObject parent_window = GameObject.Find("Game_menu_h_GemPanel");
            if (parent_window != null)
            {
                mytween_isopen.tweenValue = parent_window.transform.position;
            } else
            {
                mytween_isopen.tweenValue = New_Menu_p.Gmenu_V;
            }

        }
        mytween_isopen.totalTime = ((float) 0.5);
        UnityTween mytb_isopen2 = ((UnityTween) MainSence_Accept_my.function_trans[num + 3].GetComponent("UnityTween"));
        mytb_isopen2.TweenPosition(mytween_isopen);
        // Waits 0.4 s of the 0.5 s tween, then sets the icon's local z to 30.
        yield return new WaitForSeconds(((float) 0.4));
        int num2 = 30;
        Vector3 temp_position = MainSence_Accept_my.function_trans[3 + num].localPosition;
        Vector3 p = temp_position;
        float z = ((float) num2);
        p.z = z;
        MainSence_Accept_my.function_trans[3 + num].localPosition = p;
        // Entries with IsCreat create a menu and check the next insert slot. Otherwise Material
        // gets Gmenu_insert minus one, unless a type 1 entry has id 0 or the diamond is unlocked.
        // E.g. type 1, insert 5, id 2, locked gives 4.
        if (New_Menu_p.IsCreat != 0)
        {
            MainSence_Accept_my.Game_Accept_my.on_HxGameMenuAccept_Create(New_Menu_p.Gmenu_type, New_Menu_p.Gmenu_insert, New_Menu_p.Gmenu_id, New_Menu_p.x, New_Menu_p.y, New_Menu_p.width, New_Menu_p.height, New_Menu_p.scalex, New_Menu_p.scaley, false);
            MainSence_Accept_my.Game_Accept_my.on_HxGameMenuAccept_Create_check(New_Menu_p.Gmenu_type, ((int)New_Menu_p.Gmenu_insert) + 1, true);
        }else if(New_Menu_p.Gmenu_type == 1) {
            if (New_Menu_p.Gmenu_id == 0 || Game_Accept.DiamondUnlocked)
            {
                MainSence_Accept_my.Game_Accept_my.on_HxGameMenuAccept_Material(New_Menu_p.Gmenu_type, New_Menu_p.Gmenu_insert, New_Menu_p.Gmenu_id);
            }else 
            {
                MainSence_Accept_my.Game_Accept_my.on_HxGameMenuAccept_Material(New_Menu_p.Gmenu_type, ((int) New_Menu_p.Gmenu_insert) - 1, New_Menu_p.Gmenu_id);
            }
        } else
        {
            MainSence_Accept_my.Game_Accept_my.on_HxGameMenuAccept_Material(New_Menu_p.Gmenu_type, ((int) New_Menu_p.Gmenu_insert) - 1, New_Menu_p.Gmenu_id);
        }

        // After 0.3 s the icon's local y is set to -30, which ends this entry.
        yield return new WaitForSeconds(((float) 0.3));
        float num3 = -30;
        Vector3 temp_position2 = MainSence_Accept_my.function_trans[num + 3].localPosition;
        Vector3 p2 = temp_position2;
        float y = ((float) num3);
        p2.y = y;
        MainSence_Accept_my.function_trans[num + 3].localPosition = p2;
    }
}
