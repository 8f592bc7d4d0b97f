/*
 * Drives a gift panel of item slots through "on_HxPointGift" notifications from the
 * NotificationCenter. An "Init" notification saves the current ClickLayer and reads an array of
 * gift entries. For each entry it sets a slot's sprite UV, horizontal position and caption, and
 * records a world-space target taken from a named scene object. A later "Show" notification raises
 * the click layer to 5, plays the show animation and then sets each filled slot to a fixed local
 * y. Game_point_Git_Button_Down_RT reads the saved layer, array_length, slot transforms and
 * targets afterwards, so Init has to arrive before Show and before the button release.
 */
using UnityEngine;
using System.Collections;
using haxe.lang;

[System.Serializable]
public class Game_Ponit_Git_Accept : MonoBehaviour
{
	public Transform Game_Point_Gift_child;
	public Transform[] Game_Point_Gift_Pro;
	private float[] arry_pos;
	public int array_length = 0;
	public int old_layer;
	public Vector3[] Game_Point_Gift_v;
	
	// Use this for initialization
	public virtual void Awake ()
	{
		// Three local x positions for the slots: one entry uses the middle value, two entries use
		// the outer pair, and three entries use all three in order.
		this.arry_pos = new float[]{-0.2599325f, 0.4866078f, 1.223378f};
		// One world-space target per slot, filled during Init and used by the release handler as
		// each slot's tween destination.
		this.Game_Point_Gift_v = new Vector3[3];
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPointGift");
	}
	
	private IEnumerator on_HxPointGift (Notification e)
	{
		object thingsName = (object) Reflect.field(e.data, "EventThingsName");
		
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Init")) {
			// Saved here so the release handler can restore the click layer after the panel
			// closes.
			this.old_layer = ClickLayer.NowClickLayer;
			// Cleared first so that a count from an earlier gift does not remain if this Init
			// supplies fewer entries.
			this.array_length = 0;
			object eventParam = (object) Reflect.field(e.data, "EventParam");
			
			this.on_HxPointGift_init(eventParam);
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Show")) {
			ClickLayer.NowClickLayer = 5;
			((Component) this.Game_Point_Gift_child).animation.Play("function_show");
			// Waits for the full length of the show clip, so the slots are moved only after the
			// animation has played.
			yield return new WaitForSeconds(((Component) this.Game_Point_Gift_child).animation["function_show"].clip.length);
			int i = 0;
			
			while ((i < this.array_length)) {
				Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
				
				pos.y = -0.49455f;
				this.Game_Point_Gift_Pro[i].localPosition = pos;
				i++;
			}
		}
	}
	
	private void on_HxPointGift_init (object t_v)
	{
		object t_array = t_v;
		
		// The param is coerced to a UnityScript Array when it is not one already, so HxArray can
		// read its length and children.
		if (!(t_array is UnityScript.Lang.Array)) {
			t_array = Boo.Lang.Runtime.RuntimeServices.Coerce(t_array, typeof(UnityScript.Lang.Array));
		}
		// This count indexes Game_Point_Gift_Pro and the three-element Game_Point_Gift_v, and Show
		// and the release handler loop over it later.
		this.array_length = HxArray.getLength((UnityScript.Lang.Array) t_array);
		for (int i = 0; i < array_length; i++) {
			DynamicObject t_child = ((DynamicObject) ((object) HxArray.getChildByIndex((UnityScript.Lang.Array) t_array, i)));
			DynamicObject t_point = ((DynamicObject) ((object) Reflect.field(t_child, "Point")));
			The_2D_Tile_Sprite_MeshUV t_Tile_Sprite_MeshUV = ((The_2D_Tile_Sprite_MeshUV) ((object) ((Component) this.Game_Point_Gift_Pro[i].FindChild("Bag_frame_right_frame_button")).GetComponent("The_2D_Tile_Sprite_MeshUV")));
			
			// The entry's Point X/Y select the sprite cell, and set_mesh_uv applies them to the
			// button mesh.
			t_Tile_Sprite_MeshUV.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(((object) Reflect.field(t_point, "X")));
			t_Tile_Sprite_MeshUV.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(((object) Reflect.field(t_point, "Y")));
			t_Tile_Sprite_MeshUV.set_mesh_uv();
			// Layout by entry count, for example two entries put slot 0 at x -0.2599325 and slot 1
			// at x 1.223378; any other count leaves x unchanged.
			switch (this.array_length) {
				case 1:
				{
					if (i == 0) {
						Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
						
						pos.x = this.arry_pos[1];
						this.Game_Point_Gift_Pro[i].localPosition = pos;
					}
					
					break;
				}
				
				case 2:
				{
					if (i == 0) {
						Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
						
						pos.x = this.arry_pos[0];
						this.Game_Point_Gift_Pro[i].localPosition = pos;
					}
					else if (i == 1) {
						Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
						
						pos.x = this.arry_pos[2];
						this.Game_Point_Gift_Pro[i].localPosition = pos;
					}
					
					break;
				}
				
				case 3:
				{
					if (i == 0) {
						Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
						
						pos.x = this.arry_pos[0];
						this.Game_Point_Gift_Pro[i].localPosition = pos;
					}
					else if (i == 1) {
						Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
						
						pos.x = this.arry_pos[1];
						this.Game_Point_Gift_Pro[i].localPosition = pos;
					}
					else if (i == 2) {
						Vector3 pos = this.Game_Point_Gift_Pro[i].localPosition;
						
						pos.x = this.arry_pos[2];
						this.Game_Point_Gift_Pro[i].localPosition = pos;
					}
					
					break;
				}
				
				default:
				{					
					break;
				}
				
			}
			ColorTextMain t_ColorText = ((ColorTextMain) ((object) ((Component) this.Game_Point_Gift_Pro[i].FindChild("Game_Point_Gift_text")).GetComponent("ColorTextMain")));
			
			t_ColorText.TextChangeDynamic = true;
			// TextChangeDynamic is set before change_text so the caption shows the entry's Name.
			t_ColorText.change_text(((string) ((object) Reflect.field(t_child, "Name"))));
			int t_type = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(((object) Reflect.field(t_child, "Type")));
			GameObject t_go = ((GameObject) null);
			
			// Type picks the object the slot later flies to: 1 is the money display, 2 the bag
			// menu and 3 the gem panel, while any other value leaves t_go null.
			switch (t_type) {
				case 1:
				{
					t_go = ((GameObject) GameObject.Find("HeroMoneyBmp"));
					break;
				}
				
				case 2:
				{
					t_go = ((GameObject) GameObject.Find("Game_menu_v_Bag"));
					break;
				}
				
				case 3:
				{
					t_go = ((GameObject) GameObject.Find("Game_menu_v_GemPanel"));
					break;
				}
				
				default:
				{					
					break;
				}
				
			}
			// Copies the target object's world position component by component into this slot's
			// stored target.
			this.Game_Point_Gift_v[i].x = t_go.transform.position.x;
			this.Game_Point_Gift_v[i].y = t_go.transform.position.y;
			this.Game_Point_Gift_v[i].z = t_go.transform.position.z;
		}
	}
	
	public virtual void on_HxPointGiftlibao (Notification e)
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
