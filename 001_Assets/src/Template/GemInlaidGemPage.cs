/*
 * Keeps the current gem page number.
 */
using UnityEngine;

[System.Serializable]
public class GemInlaidGemPage : MonoBehaviour {
	
	
	public int page_num;												// 宝石页数
	
	public virtual void Awake () 
	{
		
	}
	
	// 卡片精灵列表改变事件函数
	public virtual void on_drag_over_page_change (string page_num_str)
	{
		// int.Parse throws on non-numeric text, leaving page_num unchanged.
		page_num = int.Parse(page_num_str);
	}
}
