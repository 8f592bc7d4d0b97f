/*
 * Closes the chat menu when a tap lands outside it, by parking the parent at (-1000,-1000,-1000).
 * The click layer becomes 1 over the chat input page or chat menu and 0 over any other window.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable()]
public class Chat_Menu_Click_Outside : MonoBehaviour
{
	public  virtual 	void 	on_release () {
        this.transform.parent.position = new Vector3(-1000, -1000, -1000);
        WIN_ID winId = (WIN_ID)Und3WindowId.Get_WIN_id();
        switch (winId)
        {
            case WIN_ID.CHAT_INPUT_PAGE:
                ClickLayer.NowClickLayer = 1;
                break;
            case WIN_ID.CHAT_MENU:
                ClickLayer.NowClickLayer = 1;
                break;
            default:
                ClickLayer.NowClickLayer = 0;
                break;
        }
    }
}
