/*
 * Equipment slot button for the gem inlay panel. The setters store an image cell and a level label
 * ahead of time. On release, the equipPostion and greenEquipBg objects are moved next to this
 * button and filled from that stored state, and then a click carrying m_Index is posted.
 * SelectBarStatu(false) moves both objects to y = -30.
 */
using UnityEngine;

[System.Serializable]
public class GemInlaidEquipButton : MonoBehaviour {
	public Transform equipPostion;
	public Transform greenEquipBg;
	private int m_equipID;
	private Vector2 m_equipImagePostion;
	private string m_equipText;
	public int m_Index;
	
	public virtual void Awake () 
	{
	}
	
	public virtual void on_release ()
	{
		// The object is reparented first, so it ends up beside this button's siblings. Its world x
		// and y are then fixed, and its z is set 3 beyond the parent's z.
		equipPostion.parent = transform.parent;
		Vector3 equipPos = equipPostion.position;
		equipPos.x = 3.130121f;
		equipPos.y = 1.900862f;
		equipPos.z = transform.parent.position.z + 3;
		equipPostion.position = equipPos;
		The_2D_Tile_Sprite_MeshUV temp_Script;
		// SpriteX and SpriteY must be set before set_mesh_uv so that the mesh picks up the cell
		// stored by setEquipPostion.
		temp_Script = equipPostion.GetComponent<The_2D_Tile_Sprite_MeshUV>();
		temp_Script.SpriteX = m_equipImagePostion.x;
		temp_Script.SpriteY = m_equipImagePostion.y;
		temp_Script.set_mesh_uv();

		// Reparenting must happen before the localPosition write, because the offsets are taken
		// from this button's localPosition and only match in the same parent space.
		greenEquipBg.parent = transform.parent;
		Vector3 bgPos = greenEquipBg.localPosition;
		bgPos.x = transform.localPosition.x - 0.12913156f;
		bgPos.y = transform.localPosition.y - 0.0878574f;
		bgPos.z = transform.localPosition.z - 0.1f;
		greenEquipBg.localPosition = bgPos;
		TextMesh equipText;
		equipText = equipPostion.FindChild("GemInlaid_Epuip_png_MiddleText").GetComponent<TextMesh>();
		equipText.text = m_equipText;
		// Level 0 gives an empty label, which hides the background. If setEquipText was never
		// called, the label is null, which is not equal to "", so the background stays shown.
		if (m_equipText == "")
		{
			equipPostion.FindChild("GemInlaid_Gem_Button_bg").renderer.enabled = false;
		}
		else
		{
			equipPostion.FindChild("GemInlaid_Gem_Button_bg").renderer.enabled = true;
		}

		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject();
		Reflect.setField(message, "EventType", "click");
		Reflect.setField(message, "EventNode", "GemPanel");
		Reflect.setField(message, "EventFrom", "UIGemPanel");
		Reflect.setField(message, "EventThingsName", "EquipClick");
		Reflect.setField(message, "EventParam", m_Index);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", message);
	}
	
	public virtual void setEquipID (int ID)
	{
		m_equipID = ID;
	}
	
	public virtual void setEquipPostion (Vector2 p)
	{
		m_equipImagePostion = p;
	}
	public virtual void setEquipText (int level)
	{
		// For example, level 3 becomes "+3".
		if (level == 0)
		{
			m_equipText = "";
		}
		else
		{
			m_equipText = "+" + level;
		}
	}
	public virtual void SelectBarStatu (bool isShow)
	{
		// Only hiding is handled; passing true leaves both positions as they are.
		if (isShow == false)
		{
			Vector3 bgPos = greenEquipBg.localPosition;
			bgPos.y = -30;
			greenEquipBg.localPosition = bgPos;
			Vector3 equipPos = equipPostion.position;
			equipPos.y = -30;
			equipPostion.position = equipPos;
		}
	}
}
