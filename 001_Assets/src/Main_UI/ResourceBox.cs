using System;
using UnityEngine;

//场景图资源包：PackageName 的包下载（www）完成后，把请求的图贴到请求者的图集上，并通知 ResourceFinish
[Serializable]
public class ResourceBox
{
private static ResourceBox _ref;
public string PackageName = string.Empty;
public WWW www;

public static ResourceBox @ref(){
  if(_ref == null) _ref = new ResourceBox();
  return _ref;
}

public virtual void init(){
  www = new WWW(PackageName + ".unity3d");
}

public virtual void request(string _name, The_2D_Tile_Sprite_MeshUV _uv, MonoBehaviour _back){
  _uv.renderer.material.mainTexture = Goals.get_scence_texture_by_aniname(_name);
  _uv.set_mesh_uv();
  // DontRequireReceiver lets a requester with no ResourceFinish method go without an error.
  _back.SendMessage("ResourceFinish", SendMessageOptions.DontRequireReceiver);
}
}
