/*
 * Holds a gem ID, a colour ID and a count text set through the setters; only the colour ID is
 * public.
 */
using UnityEngine;

[System.Serializable]
public class GemWash_Down_Gem_Button : MonoBehaviour {
	public int m_gemColourID;
	private string m_gemNum;
	private int m_gemID;
	
	public virtual void Start ( )
	{
	}
	
	public virtual void setGemID (int ID)
	{
		m_gemID = ID;
	}
	
	public virtual void setGemColourID (int colourID)
	{
		m_gemColourID = colourID;
	}
	
	/// <summary>
	/// The parameter named gemID is stored as the count text, m_gemNum.
	/// </summary>
	public virtual void setGemNum (string gemID)
	{
		m_gemNum = gemID;
	}
}
