/*
 * Closes the server select window by setting the click layer to 1 and destroying the parent object
 * at once.
 */
using System;
using UnityEngine;

/*
關閉選伺服器視窗
*/
[Serializable]
public class Server_Select_Close_Btn_Select : MonoBehaviour {
	public GameObject ParentObj;
	
    public virtual void on_release() {
		ClickLayer.NowClickLayer = 1;
        GameObject.DestroyImmediate(ParentObj);
	}
	
}
