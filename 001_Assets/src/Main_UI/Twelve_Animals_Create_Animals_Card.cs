/*
 * Six slots each hold at most one card. Placing a card first destroys the one already in its slot.
 * Covers are only hidden or shown again, and cards stay until they are replaced.
 */
using System;
using UnityEngine;

//十二生肖的六张牌：每个位置一张牌背（m_covers）；createOneAnimalsCard 在某位置放一张生肖牌（图在 setAnimalsSpritePostion 记下的位置），
//setMoveCardCover 翻开（牌背移走），setRecoverAllCardCover 全部盖回
[Serializable]
public class Twelve_Animals_Create_Animals_Card : MonoBehaviour
{
public Transform m_card;
public Transform[] m_covers;
/// <summary>
/// Indexed by animal, 0 to 12. A slot never set by setAnimalsSpritePostion stays at zero and gives
/// that UV.
/// </summary>
private Vector3[] sprites = new Vector3[13];
private Transform[] cards = new Transform[6];

public virtual void setAnimalsSpritePostion(int i, Vector3 pos){
  sprites[i] = pos;
}

public virtual void createOneAnimalsCard(int animal, int index){
  if(cards[index] != null) DestroyImmediate(cards[index].gameObject);
  Transform card = (Transform)Instantiate(m_card);
  card.name = "Twelve_Animals_Card_" + index;
  The_2D_Tile_Sprite_MeshUV uv = (The_2D_Tile_Sprite_MeshUV)card.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
  uv.SpriteX = sprites[animal].x;
  uv.SpriteY = sprites[animal].y;
  uv.set_mesh_uv();
  card.parent = transform;
  // Set after parenting, so the card takes the cover's local coordinates relative to this object.
  card.localPosition = m_covers[index].localPosition;
  cards[index] = card;
}

public virtual void setMoveCardCover(int index){
  m_covers[index].gameObject.SetActive(false);
}

public virtual void setRecoverAllCardCover(){
  foreach(Transform cover in m_covers) cover.gameObject.SetActive(true);
}
}
