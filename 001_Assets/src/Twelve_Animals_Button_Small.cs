/*
 * Sends the 90_1 request with arguments 1 and false through the Php component on
 * m_sendMessageTrans, unless the Twelve_Animals_Accept there is playing its reset animation.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Button_Small : MonoBehaviour
{

	public Transform m_sendMessageTrans; //用于发送信息用的模块
	
	public Twelve_Animals_Button_Small ()
	{}
	
	public virtual void on_release ()
	{//如果动画播放时间内就不让按下
		Twelve_Animals_Accept _accept = (Twelve_Animals_Accept)m_sendMessageTrans.GetComponent(typeof(Twelve_Animals_Accept));
		if(!_accept.m_isPlayAnimation)
		{
		Twelve_Animals_Php php = (Twelve_Animals_Php)m_sendMessageTrans.GetComponent(typeof(Twelve_Animals_Php));
		php.sendMessage90_1(1, false); //猜小
		}
	}
}
