/*
 * Switches between two tabs on release. It marks the clicked tab as selected in both
 * WarCamp_Tab_Status components, swaps their sprite offsets and optional text materials, and calls
 * set_mesh_uv on both. It then posts a click event named after MenuName on main_on_event.
 * TabButtons, TabButtonsTf and TextMaterials are read at indices 0 and 1, so each array that is
 * used needs at least two entries.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class WarCamp_Button_Tab : MonoBehaviour
{
	/// <summary>
	/// 0 selects the first tab and 1 the second; any other value changes no flags or offsets but
	/// still posts the event.
	/// </summary>
	public int TabId;

	public string MenuName;

	public GameObject[] TabButtons;

	public Material[] TextMaterials;

	/// <summary>
	/// May be empty, in which case the text materials are left as they are.
	/// </summary>
	public GameObject[] TabButtonsTf;

	public WarCamp_Button_Tab()
	{
	}

	public virtual void on_release()
	{
		The_2D_Tile_Sprite_MeshUV theMeshUV = (The_2D_Tile_Sprite_MeshUV)TabButtons[0].GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		The_2D_Tile_Sprite_MeshUV theMeshUV2 = (The_2D_Tile_Sprite_MeshUV)TabButtons[1].GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		WarCamp_Tab_Status component = (WarCamp_Tab_Status)TabButtons[0].GetComponent("WarCamp_Tab_Status");
		WarCamp_Tab_Status component2 = (WarCamp_Tab_Status)TabButtons[1].GetComponent("WarCamp_Tab_Status");
		for (int i = 0; i < Extensions.get_length(TabButtons); i++)
		{
			// The flags flip only when the clicked tab is not already selected, and the other
			// tab's flag is cleared at the same time.
			if (TabId == 0 && !component.IsSelected)
			{
				component.IsSelected = true;
				component2.IsSelected = false;
			}
			else if (TabId == 1 && !component2.IsSelected)
			{
				component.IsSelected = false;
				component2.IsSelected = true;
			}
			if (TabId == 0)
			{
				// The selected tab gets offset (0, 455) and the other gets (88, 0); set_mesh_uv is
				// called on both after the loop.
				theMeshUV.SpriteX = 0;
				theMeshUV.SpriteY = 455;
				theMeshUV2.SpriteX = 88;
				theMeshUV2.SpriteY = 0;
				if (TabButtonsTf.Length != 0)
				{
					((MeshRenderer)(object)TabButtonsTf[0].GetComponent(typeof(MeshRenderer))).renderer.material = TextMaterials[0];
					((MeshRenderer)(object)TabButtonsTf[1].GetComponent(typeof(MeshRenderer))).renderer.material = TextMaterials[1];
				}
			}
			else if (TabId == 1)
			{
				theMeshUV.SpriteX = 88;
				theMeshUV.SpriteY = 0;
				theMeshUV2.SpriteX = 0;
				theMeshUV2.SpriteY = 455;
				if (TabButtonsTf.Length != 0)
				{
					((MeshRenderer)(object)TabButtonsTf[0].GetComponent(typeof(MeshRenderer))).renderer.material = TextMaterials[1];
					((MeshRenderer)(object)TabButtonsTf[1].GetComponent(typeof(MeshRenderer))).renderer.material = TextMaterials[0];
				}
			}
		}
		theMeshUV.set_mesh_uv();
		theMeshUV2.set_mesh_uv();
		global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "WarCamp");
		Reflect.setField(obj, "EventFrom", "UIWarCamp");
		Reflect.setField(obj, "EventParam", null);
		// A MenuName that matches none of these names still posts the event, with no
		// EventThingsName field set.
		if ((string.Empty + MenuName).Equals("All"))
		{
			Reflect.setField(obj, "EventThingsName", "All");
		}
		else if ((string.Empty + MenuName).Equals("Person"))
		{
			Reflect.setField(obj, "EventThingsName", "Person");
		}
		else if ((string.Empty + MenuName).Equals("HeroicLowLv"))
		{
			Reflect.setField(obj, "EventThingsName", "HeroicLowLv");
		}
		else if ((string.Empty + MenuName).Equals("HeroicHighLv"))
		{
			Reflect.setField(obj, "EventThingsName", "HeroicHighLv");
		}
		else if ((string.Empty + MenuName).Equals("JusticeLowLv"))
		{
			Reflect.setField(obj, "EventThingsName", "JusticeLowLv");
		}
		else if ((string.Empty + MenuName).Equals("JusticeHighLv"))
		{
			Reflect.setField(obj, "EventThingsName", "JusticeHighLv");
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main()
	{
	}
}
