/*
 * Each release flips isClicked and redraws the button by moving its sprite to UV row 95 when on or
 * 4 when off. It then posts "on_SpeedFightAnimationOnOff" with no data attached.
 */
using UnityEngine;

[System.Serializable]
public class Speed2s : MonoBehaviour {
	
	public bool isClicked = false;
	
	public virtual void on_release (){
		
		if(isClicked)
			isClicked = false;
		else
			isClicked = true;
		
	 	CheckBtnClick();
	 	
	 	NotificationCenter.DefaultCenter().PostNotification(this, "on_SpeedFightAnimationOnOff" );								 		//发布更换动画速度的消息
	}
	
	
	/// <summary>
	/// Only reads isClicked, so it can also be called on its own to bring the sprite back in line
	/// with the current state.
	/// </summary>
	public virtual void CheckBtnClick (){
		
		The_2D_Tile_Sprite_MeshUV m = (this.gameObject.GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV);
		
		if(isClicked) {
				m.SpriteY = 95;
				m.set_mesh_uv();
		} else {
			
				m.SpriteY = 4;
				m.set_mesh_uv();
		}
	}
	
}
