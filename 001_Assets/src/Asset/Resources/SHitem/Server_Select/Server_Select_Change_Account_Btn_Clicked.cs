/*
 * Logs the user out through Bonjour when the button is released.
 */
using System;
using UnityEngine;

/*
登出或離開遊戲
*/
[Serializable]
public class Server_Select_Change_Account_Btn_Clicked : MonoBehaviour {
    public virtual void on_release() {
		Bonjour.user_logout(this);
	}
	
}
