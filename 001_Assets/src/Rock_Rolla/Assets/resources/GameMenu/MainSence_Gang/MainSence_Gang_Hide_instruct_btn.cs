/*
 * Moves a help button between shown and hidden spots. PageShow places it at ShowPos's world
 * position, PageHide drops its world y to -300, and releasing it sets its local y to -30.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class MainSence_Gang_Hide_instruct_btn : MonoBehaviour
{
    public GameObject ShowPos;

    public virtual void on_release()
    {
        float num = -30;
        Vector3 temp_position = transform.localPosition;
        Vector3 p = temp_position;
        float y = ((float) num);
        p.y = y;
        ((Component) this).transform.localPosition = p;
        // Releasing also resets the global click layer to 0.
        ClickLayer.NowClickLayer = 0;
    }

    public virtual void PageShow()
    {
        ((Component) this).transform.position = ShowPos.transform.position;
    }

    public virtual void PageHide()
    {
        int num = -300;
        Vector3 temp_position = transform.position;
        Vector3 p = temp_position;
        float y = ((float) num);
        p.y = y;
        ((Component) this).transform.position = p;
    }
}
