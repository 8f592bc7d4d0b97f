/*
 * Makes one title row a toggle button with a check mark. The list builder sets its id, click
 * permission and slip. Releasing the row flips the check renderer and posts a selected or
 * unselected notification carrying the id. The commit logic can later hide or show the check by
 * broadcasting an id, and only the row with the matching id acts on it.
 */
using System;
using UnityEngine;

[Serializable]
public class Title_List_Btn_Title_Selected : MonoBehaviour
{
    public GameObject CheckObj;
    private Slip SlipBack;
    private bool CanClick;
    private string BtnId;
    public Title_List_Btn_Title_Selected()
    {
        BtnId = string.Empty;
    }
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "title_page_title_btn_hide");
        NotificationCenter.DefaultCenter().AddObserver(this, "title_page_title_btn_show");
    }
    public virtual void set_btn_id(string _id)
    {
        BtnId = _id;
    }
    public virtual void set_slip_back(GameObject slip_back)
    {
        SlipBack = (Slip)slip_back.GetComponent(typeof(Slip));
    }
    public virtual void set_btn_can_back(bool can_click)
    {
        CanClick = can_click;
    }
    public virtual void title_page_title_btn_hide(Notification e)
    {
        object lidea = e.data;
        if (!(lidea is string))
            lidea = Boo.Lang.Runtime.RuntimeServices.Coerce(lidea, typeof(string));
        string lid = (string)lidea;
        if (lid == BtnId)
            CheckObj.renderer.enabled = false;
    }
    public virtual void title_page_title_btn_show(Notification e)
    {
        object lidea = e.data;
        if (!(lidea is string))
            lidea = Boo.Lang.Runtime.RuntimeServices.Coerce(lidea, typeof(string));
        string lid = (string)lidea;
        if (lid == BtnId)
            CheckObj.renderer.enabled = true;
    }
    public virtual void on_release()
    {
        // CanClick is tested first, so rows built for the non-selectable lists, which may never
        // receive a Slip, never reach SlipBack. The slip then decides whether the release counts
        // as a click.
        if (CanClick && SlipBack.is_btn_on_back_can_click())
            if (CheckObj.renderer.enabled)
            {
                CheckObj.renderer.enabled = false;
                NotificationCenter.DefaultCenter().PostNotification(this, "title_list_title_btn_unselected", BtnId);
            }
            else
            {
                CheckObj.renderer.enabled = true;
                NotificationCenter.DefaultCenter().PostNotification(this, "title_list_title_btn_selected", BtnId);
            }
    }
    public virtual void Main()
    {
    }
}
