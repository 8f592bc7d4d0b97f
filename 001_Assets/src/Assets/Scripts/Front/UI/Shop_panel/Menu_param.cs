/*
 * Plain data record for one menu item: its transform, its current and target positions, and its
 * order index.
 */
using UnityEngine;

[System.Serializable]
public class Menu_Param  {
    public Transform Trans_my = null;   // 物体 
    // 保存物体初始化 和 变化后的位置
    public Vector3 pos_now = new Vector3(0.0F,0.0F,0.0F);
    public Vector3 pos_aim = new Vector3(0.0F,0.0F,0.0F);
	    // 标记第几个
    public int index = 0;
}
