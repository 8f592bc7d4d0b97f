/*
 * Each release flips m_isCostGold and copies it into GemWash_Succinct_Button.isUseGold. The m_OK
 * marker moves to this button's height when the flag is on, and 10 units lower when it is off.
 */
using UnityEngine;

[System.Serializable]
public class GemWash_Cost_Gold_Button : MonoBehaviour {
	public Transform m_OK;
	public GameObject GemWashButton;
	private bool m_isCostGold;
	private GemWash_Succinct_Button GemWashButtonJs;
	
 	 public virtual void Awake ()
	{
		m_isCostGold = false;
		// GemWashButton must carry a GemWash_Succinct_Button, and its flag is reset here to match
		// the local state.
		GemWashButtonJs = (GemWash_Succinct_Button)GemWashButton.GetComponent("GemWash_Succinct_Button");
		GemWashButtonJs.isUseGold = false;
	}
	
	public virtual void on_release () 
	{
		m_isCostGold = !m_isCostGold;
		if(m_isCostGold == true)
		{			
			GemWashButtonJs.isUseGold = true;
			Vector3 okPos = m_OK.position;
			okPos.y = transform.position.y;
			m_OK.position = okPos;
		}
		else
		{
			GemWashButtonJs.isUseGold = false;
			Vector3 okPos = m_OK.position;
			// The drop is relative to the marker's current y, so after an on/off pair the marker
			// sits 10 below this button.
			okPos.y = m_OK.position.y - 10;
			m_OK.position = okPos;
		}
	}
}
