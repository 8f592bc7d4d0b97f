/*
 * Keeps a tile position in SpriteX and SpriteY and copies it into uv only when set_mesh_uv runs,
 * so changing the fields alone does not update uv.
 */
using System;
using UnityEngine;

//图集贴图：显示图集中 (SpriteX, SpriteY) 处的一块；uv 为当前显示的那一块
[Serializable]
public class The_2D_Tile_Sprite_MeshUV : MonoBehaviour
{
public float SpriteX;
public float SpriteY;
public float SpriteWidth;
public float SpriteHeight;
public Vector2 uv;

public virtual void set_mesh_uv(){
  uv = new Vector2(SpriteX, SpriteY);
}

//按 SpriteWidth × SpriteHeight 重建网格（图是空白的，只剩 uv）
public virtual void create_mesh(){
  set_mesh_uv();
}

/// <summary>
/// Static helper for objects that carry this component: sets both coordinates, then refreshes uv.
/// </summary>
public static void set_mesh_uv_by_xy(GameObject _obj, float _x, float _y){
  The_2D_Tile_Sprite_MeshUV _mesh = (The_2D_Tile_Sprite_MeshUV)_obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
  _mesh.SpriteX = _x;
  _mesh.SpriteY = _y;
  _mesh.set_mesh_uv();
}
}
