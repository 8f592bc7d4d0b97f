/*
 * On Awake, builds 15 prop-slot backgrounds in 3 rows of 5, 0.6 apart in x and y from the anchor,
 * keeping the prefab's z. Each is named by its index j*5+i, so row 2, column 4 gives 14, and each
 * is parented to this object.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Button_Create_Prop_BG : MonoBehaviour
{
	public Transform m_propsButtonBg; //道具button背景GameObject
	public Transform m_fristPropsButtonPostion; //道具button 第一个位置GameObject
	
	public Twelve_Animals_Button_Create_Prop_BG ()
	{}
	
	public virtual void  Awake ()
	{
		for(int j = 0;j < 3; j++)
			for(int i = 0; i < 5; i++)
			{
				Transform tempPropsButtonBg = (Transform)Instantiate(m_propsButtonBg);
				float x = m_fristPropsButtonPostion.transform.position.x + 0.6F * i;
				Vector3 tempPostionX = tempPropsButtonBg.position;
				tempPostionX.x = x;
				tempPropsButtonBg.position = tempPostionX;
				float y = m_fristPropsButtonPostion.transform.position.y + 0.6F * j;
				Vector3 tempPostionY = tempPropsButtonBg.position;
				tempPostionY.y = y;
				tempPropsButtonBg.position = tempPostionY;
				tempPropsButtonBg.name = "TwelveAnimalsPropsButtonBg"+(j*5+i);
				tempPropsButtonBg.parent = transform;
			}
	}
	
	
}
