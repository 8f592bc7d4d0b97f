/*
 * Opens the rules panel: sets the click layer to 2 and moves the panel to x 0; the close button
 * moves it back to x 20.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Button_Show_Explain : MonoBehaviour
{
	public Transform m_TWMainScene;			//猜福利主场景对象
	public Transform m_explainScene;		//猜福利规则场景 

	public Twelve_Animals_Button_Show_Explain ()
	{}
	
	public virtual void on_release ()
	{
		ClickLayer.NowClickLayer = 2;
		int xPos = 0;		
		Vector3 tempWithdrawScenePostion = m_explainScene.transform.position;
		tempWithdrawScenePostion.x = xPos;
		m_explainScene.transform.position = tempWithdrawScenePostion;
	}
}
