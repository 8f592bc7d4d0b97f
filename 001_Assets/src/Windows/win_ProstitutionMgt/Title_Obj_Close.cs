/*
 * On release, posts a Hide event for PeopleProperty and a title_list_on_close_btn_clicked
 * notification. It then plays the grandparent's TitleListHide animation, waits the length of its
 * default clip and sends page_hide to TitleNone.
 */
using System.Collections;
using UnityEngine;
using haxe.lang;

public class Title_Obj_Close : MonoBehaviour
{
	/// <summary>
	/// IsClicked blocks a second close while one is still running, and it clears only after
	/// page_hide is sent.
	/// </summary>
	private bool IsClicked = false;
	public GameObject TitleNone;
    public virtual  IEnumerator on_release()
    {
        if (!IsClicked)
        {
            IsClicked = true;
            send_title_list_close_msg();
            transform.parent.parent.animation.Play("TitleListHide");
            yield return new WaitForSeconds(transform.parent.parent.animation.clip.length);
            TitleNone.SendMessage("page_hide");
            IsClicked = false;
        }
    }
	
	void send_title_list_close_msg()
	{
		var senddata = new DynamicObject();
        Reflect.setField(senddata, "EventType", "click");
        Reflect.setField(senddata, "EventNode", "PeopleProperty");
        Reflect.setField(senddata, "EventThingsName", "Hide");
        Reflect.setField(senddata, "EventParam", null);
        Reflect.setField(senddata, "EventFrom", "UIPeoplePropertyTitleList");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", senddata);
		NotificationCenter.DefaultCenter().PostNotification(this, "title_list_on_close_btn_clicked", null);
	}}
