/*
 * Every frame, keeps a 2D panel over a point in the 3D scene. It projects PanelPoint through cam3d
 * to screen coordinates, then back through cam2d into world space at depth 50. Only the panel's x
 * and y change; its z is kept.
 */
using UnityEngine;

[System.Serializable]
public class InfoPanel : MonoBehaviour {

	public Transform Model3D; 
	public Transform Panel; 
	public Transform PanelPoint; 
	public Transform Name; 
	
	public bool IsMove; 
	
	public Camera cam3d;
	public Camera cam2d;
	
	public virtual void Start (){
	}
	
	public virtual void Update (){
			
				change_panel_postion();
	}
	
	public virtual void change_panel_postion (){
			
			//这个物品没有位置点,不显示
			if(!PanelPoint) return;
		
		  // The panel stays where it is unless both cameras are assigned.
		  if (cam2d && cam3d) {
        
				Vector3 pos_3d  = cam3d.WorldToScreenPoint( PanelPoint.transform.position );
				Vector3 pos_2d = cam2d.ScreenToWorldPoint(new Vector3 (pos_3d.x, pos_3d.y, 50));
				
				Vector3 panelPos = Panel.transform.position;
				panelPos.x = pos_2d.x ;
				Panel.transform.position = panelPos;
				panelPos = Panel.transform.position;
				panelPos.y = pos_2d.y ;
				Panel.transform.position = panelPos;
				
			}
		
	}
}
