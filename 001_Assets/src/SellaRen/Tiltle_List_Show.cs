/*
 * Opens the title page on release: it parks RightObj far below and plays animationName on
 * TitlePageObj. When that animation is "Qualification_UpgradeShow", it also sends
 * people_property_title_visible_set(false) to TitleRootObj. page_hide puts RightObj back at the
 * position saved in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Tiltle_List_Show : MonoBehaviour
{
    public GameObject TitlePageObj;
    public GameObject RightObj;
    private Vector3 RightObjOrginPos;
    public string animationName;
    public Transform TitleRootObj;
    public Tiltle_List_Show() {}
    public virtual void Awake()
    {
        RightObjOrginPos = RightObj.transform.localPosition;
    }
    public virtual void on_release()
    {
        page_show();
    }
    public virtual void page_show()
    {
        RightObj.transform.localPosition = new Vector3(0, -1000, 0);
        TitlePageObj.animation.Play(animationName);
        if (animationName == "Qualification_UpgradeShow")
            TitleRootObj.SendMessage("people_property_title_visible_set", false);
    }
    public virtual void page_hide()
    {
        RightObj.transform.localPosition = RightObjOrginPos;
    }
    public virtual void Main()
    {
    }
}
