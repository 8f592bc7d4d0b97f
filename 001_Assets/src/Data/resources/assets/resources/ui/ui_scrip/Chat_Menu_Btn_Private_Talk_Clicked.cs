/*
 * Moves the Tong_Main_Page object to x=2000 when a private talk is chosen from the chat menu,
 * depending on which window id Und3WindowId reports as current.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable()]
public class Chat_Menu_Btn_Private_Talk_Clicked : MonoBehaviour
{
	public  virtual 	void 	on_release () {
        GameObject WindowObj = null;
        WIN_ID winId = (WIN_ID)Und3WindowId.Get_WIN_id();
        // The main window and chat input page return without moving anything, and unlisted windows
        // also do nothing.
        switch (winId)
        {
            case WIN_ID.MAIN:
                return;
            case WIN_ID.CHAT_INPUT_PAGE:
                return;
            case WIN_ID.TONG_PAGE:
                // GameObject.Find returns null when no active object has this name, so the tong,
                // achievement and ladder cases rely on Tong_Main_Page being present.
                WindowObj = GameObject.Find("Tong_Main_Page");
                WindowObj.transform.position = new Vector3(2000, WindowObj.transform.position.y, WindowObj.transform.position.z);
                break;
            case WIN_ID.ACHIEVEMENT:
                WindowObj = GameObject.Find("Tong_Main_Page");
                WindowObj.transform.position = new Vector3(2000, WindowObj.transform.position.y, WindowObj.transform.position.z);
                break;
            case WIN_ID.LADDER5:
                WindowObj = GameObject.Find("Tong_Main_Page");
                WindowObj.transform.position = new Vector3(2000, WindowObj.transform.position.y, WindowObj.transform.position.z);
                break;  
        }
    }
}
