/*
 * On release, moves m_rightSprite to this object's world x and y, keeping its z, and passes this
 * object's name to the Tong_Create_Guild_OK_Button on m_createGuildOK through setClickBoxName.
 */
using System;
using UnityEngine;

[Serializable]
public class Tong_Multi_Choice : MonoBehaviour
{
	public Transform m_rightSprite ;
	public Transform m_createGuildOK ;
	
	public virtual void  Start (){
	}
	
	public virtual void  on_release (){
		float x = transform.position.x ;
		Vector3 spritePos = m_rightSprite.transform.position ;
		spritePos.x = x ;
		m_rightSprite.transform.position = spritePos ;
		
		float y = transform.position.y ;
		spritePos = m_rightSprite.transform.position ;
		spritePos.y = y ;
		m_rightSprite.transform.position = spritePos ;	
		
		Tong_Create_Guild_OK_Button OKButton ;
		OKButton = (Tong_Create_Guild_OK_Button)m_createGuildOK.GetComponent("Tong_Create_Guild_OK_Button") ;
		OKButton.setClickBoxName (gameObject.name) ;
	}
	
	public virtual void Main() { }
}
