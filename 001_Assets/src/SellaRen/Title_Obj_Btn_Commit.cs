/*
 * Holds the player's title selection for the list page. OrginSelectedIdList is the committed state
 * and SelectedIdList the edits in progress, capped at three. The list builder calls
 * title_list_title_commit_arraylist_init, then title_list_title_btn_orgin_selected for each shown
 * title, then init_over. Row clicks arrive as notifications, and each change posts
 * title_list_refresh_preview_list with the current list. Releasing the button sends the ids as one
 * string and adopts the edits as the new original.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Title_Obj_Btn_Commit : MonoBehaviour
{
    private ArrayList OrginSelectedIdList;
    private ArrayList SelectedIdList;
    private int SelectedIdListMaxLen;
    /// <summary>
    /// True until a build completes and again after close; while it is true, a rebuild starts the
    /// edits afresh from the original titles.
    /// </summary>
    private bool AllTitleWindowClose;

    public Title_Obj_Btn_Commit()
    {
        OrginSelectedIdList = new ArrayList();
        SelectedIdList = new ArrayList();
        SelectedIdListMaxLen = 3;
        AllTitleWindowClose = true;
    }
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "title_list_title_btn_selected");
        NotificationCenter.DefaultCenter().AddObserver(this, "title_list_title_btn_unselected");
        NotificationCenter.DefaultCenter().AddObserver(this, "title_list_on_close_btn_clicked");
    }
    public virtual void title_list_title_commit_arraylist_init()
    {
        OrginSelectedIdList = new ArrayList();
        // A rebuild while the window is open keeps the edits in progress and only reloads the
        // original list.
        if (AllTitleWindowClose)
            SelectedIdList = new ArrayList();
    }
    public virtual void title_list_title_commit_arraylist_init_over()
    {
        AllTitleWindowClose = false;
        send_refresh_title_list_msg(SelectedIdList);
    }
    /// <summary>
    /// Closing discards the edits by showing the original list in the preview; SelectedIdList
    /// itself is replaced on the next build.
    /// </summary>
    public virtual void title_list_on_close_btn_clicked()
    {
        send_refresh_title_list_msg(OrginSelectedIdList);
        AllTitleWindowClose = true;
    }
    public virtual void title_list_on_commit_btn_clicked()
    {
        OrginSelectedIdList = new ArrayList();
        for (int index = 0; index < SelectedIdList.Count; ++index)
            OrginSelectedIdList.Add(SelectedIdList[index]);
    }
    /// <summary>
    /// Posts a show for each selected id, so the matching rows turn their check marks on after a
    /// rebuild.
    /// </summary>
    public virtual void set_selected_in_preview_show()
    {
        for (int index = 0; index < SelectedIdList.Count; ++index)
            NotificationCenter.DefaultCenter().PostNotification(this, "title_page_title_btn_show", SelectedIdList[index]);
    }
    public virtual void title_list_title_btn_orgin_selected(string _id)
    {
        OrginSelectedIdList.Add(_id);
        if (AllTitleWindowClose)
            SelectedIdList.Add(_id);
    }
    public virtual void title_list_title_btn_selected(Notification e)
    {
        object idd = e.data;
        if (!(idd is string))
            idd = Boo.Lang.Runtime.RuntimeServices.Coerce(idd, typeof(string));
        string id = (string)idd;
        // At the cap the oldest choice is dropped and its check hidden: [A,B,C] plus D gives
        // [B,C,D] and a hide for A.
        if (SelectedIdList.Count >= SelectedIdListMaxLen)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "title_page_title_btn_hide", SelectedIdList[0]);
            SelectedIdList[0] = SelectedIdList[1];
            SelectedIdList[1] = SelectedIdList[2];
            SelectedIdList[2] = id;
        }
        else SelectedIdList.Add(id);
        send_refresh_title_list_msg(SelectedIdList);
    }
    public virtual void title_list_title_btn_unselected(Notification e)
    {
        object idd = e.data;
        if (!(idd is string))
            idd = Boo.Lang.Runtime.RuntimeServices.Coerce(idd, typeof(string));
        string id = (string)idd;
        for (int index = 0; index < SelectedIdList.Count; ++index)
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SelectedIdList[index], id))
                SelectedIdList.RemoveAt(index);
        send_refresh_title_list_msg(SelectedIdList);
    }
    void send_refresh_title_list_msg(ArrayList NowList)
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "title_list_refresh_preview_list", NowList);
    }
    /// <summary>
    /// Sends first, then copies SelectedIdList into the original list, so a later close keeps the
    /// committed titles.
    /// </summary>
    public virtual void on_release()
    {
        title_list_send_commit_msg();
        title_list_on_commit_btn_clicked();
    }
    public virtual void title_list_send_commit_msg()
    {
        int SelectedListLen = SelectedIdList.Count;
        string SendStr = string.Empty;
        int index = 0;
        // Joins the ids with "|" and no trailing separator: [A,B,C] gives "A|B|C", one id gives
        // just that id, and none gives an empty string.
        for (index = 0; index < SelectedListLen - 1; ++index)
            SendStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(SendStr, Boo.Lang.Runtime.RuntimeServices.op_Addition(SelectedIdList[index], "|"));
        if (SelectedListLen > 0)
            SendStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(SendStr, SelectedIdList[index]);
        haxe.lang.DynamicObject SendStruct = new haxe.lang.DynamicObject();
        Reflect.setField(SendStruct, "EventType", "click");
        Reflect.setField(SendStruct, "EventNode", "PeopleProperty");
        Reflect.setField(SendStruct, "EventThingsName", "Commit");
        Reflect.setField(SendStruct, "EventParam", SendStr);
        Reflect.setField(SendStruct, "EventFrom", "UIPeoplePropertyTitleList");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", SendStruct);
    }
    
    public virtual void Main()
    {
    }
}
