/*
 * Handles the direct-open button: it sends the 90_3 request at once, or first shows a confirmation
 * panel when the accept screen's warning flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Button_Direct_Open : MonoBehaviour
{

	public Transform m_sendMessageTrans;
	public Transform m_showCostGoldWarn;
	public Transform m_showSceneOKButton;
	
	public Twelve_Animals_Button_Direct_Open ()
	{}
	
	public virtual void on_release ()
	{
		Twelve_Animals_Accept _accept = (Twelve_Animals_Accept)m_sendMessageTrans.GetComponent(typeof(Twelve_Animals_Accept));
		if(!_accept.m_isShowCostWarnScene)
		{
			costGold();
		}
		else
		{
			// With the warning on, sets click layer 3, moves the warning panel to x 0, sets its
			// text, and arms the OK button with code 0 and request "90_3".
			ClickLayer.NowClickLayer = 3;
			int xPos = 0;
			Vector3 tempPostion = m_showCostGoldWarn.transform.position;
			tempPostion.x = xPos;
			m_showCostGoldWarn.transform.position = tempPostion;
			ColorTextMain _text = (ColorTextMain)GameObject.Find("Twelve_Animals_Cost_Gold_Node/Twelve_Animals_Cost_Gold_Text").GetComponent(typeof(ColorTextMain));
			_text.change_text("<s:0.058><c:00ff00>花费100钻石直接开启前5张");
			Twelve_Animals_Cost_Gold_OK_Button _okButton = (Twelve_Animals_Cost_Gold_OK_Button)m_showSceneOKButton.gameObject.GetComponent(typeof(Twelve_Animals_Cost_Gold_OK_Button));
			_okButton.setCode(0, "90_3");
		}
	}
	
	
	public virtual void  costGold ()
	{
		Twelve_Animals_Accept _accept = (Twelve_Animals_Accept)m_sendMessageTrans.GetComponent(typeof(Twelve_Animals_Accept));
		// Does nothing while the accept screen's reset animation plays.
		if(!_accept.m_isPlayAnimation)
		{
			Twelve_Animals_Php php = (Twelve_Animals_Php)m_sendMessageTrans.GetComponent(typeof(Twelve_Animals_Php));
			php.sendMessage90_3();	//直接开		
		}
	}
}
