/*
 * Shows the gate info box. A show notification stores where the box should appear, and the init
 * notification that follows fits the background to the text, sets the text and moves the box to
 * that position.
 */
using System;
using UnityEngine;

public class Tong_Weiming_Addtion_Info_Show : MonoBehaviour
{
    private Vector3 BackObjOrginScale;
    private ColorTextMain InfoTextMesh;
    private Vector3 WeimingShowPos;
    public GameObject InfoText;
    public GameObject BackObj;

    public void Awake()
    {
        BackObjOrginScale = BackObj.transform.localScale;
        InfoTextMesh = (ColorTextMain)InfoText.GetComponent("ColorTextMain");
        NotificationCenter.DefaultCenter().AddObserver(this, "tong_weiming_chapter_info_show");
        NotificationCenter.DefaultCenter().AddObserver(this, "tong_weiming_chapter_info_init");
    }

    public void tong_weiming_chapter_info_show(Notification e)
    {
        // Only stores the position. The box moves when init arrives, so show must come first.
        WeimingShowPos = (Vector3)e.data;
    }

    private void tong_weiming_chapter_info_really_show()
    {
        transform.position = WeimingShowPos;
    }

    public void tong_weiming_chapter_info_init(Notification e)
    {
        string text = (string)e.data;
        string[] separators = new string[] { "<n>" };
        string[] lines = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        int lineCount = lines.Length;
        // The background grows 0.14 in height for each non-empty line split on <n>: three lines
        // add 0.42 to the original y scale.
        Vector3 scale = new Vector3(BackObjOrginScale.x, BackObjOrginScale.y + 0.14f * lineCount, BackObjOrginScale.z);
        BackObj.transform.localScale = scale;
        InfoTextMesh.change_text(text);
        tong_weiming_chapter_info_really_show();
    }
}
