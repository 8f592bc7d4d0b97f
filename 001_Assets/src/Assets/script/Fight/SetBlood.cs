/*
 * Shrinks a health bar to a percentage. For _v of 50, the x scale becomes 0.54 * 50 / 100 = 0.27
 * and the sprite UV width becomes 70 * 50 / 100 = 35, so the shape and the texture crop stay in
 * step.
 */
using UnityEngine;

[System.Serializable]
public class SetBlood : MonoBehaviour {
	
	public float or_scale_x = 0.54f;
	public int or_uv_width = 70;
	
	public virtual void set_blood ( float _v  ){
		
		
			float f =  or_scale_x *  _v /100;
			
			Vector3 scale = transform.localScale;
			scale.x = f;
			transform.localScale = scale;
			
			
			The_2D_Tile_Sprite_MeshUV _meshuv;
			//改变血条宽度 Uv 的值
			_meshuv = GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
			_meshuv.SpriteWidth = or_uv_width *  _v /100;
		    _meshuv.set_mesh_uv();
	}
	
}
