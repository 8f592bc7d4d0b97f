/*
 * Closes the rules panel: returns the click layer to 1 and moves the panel back to x 20, undoing
 * Twelve_Animals_Button_Show_Explain.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Button_Explain_Close : MonoBehaviour
{

	public Transform m_twelveAnimalsMainScene;	//猜福利主场景对象
	public Transform m_twelveAnimalsExplainScene;	//猜福利规则场景 
	
	public Twelve_Animals_Button_Explain_Close ()
	{}
	
	public virtual void on_release ()
	{
		ClickLayer.NowClickLayer = 1;
		int xPos = 20;
		Vector3 tempWithdrawScenePostion = m_twelveAnimalsExplainScene.transform.position;
		tempWithdrawScenePostion.x = xPos;
		m_twelveAnimalsExplainScene.transform.position = tempWithdrawScenePostion;
	}
}
