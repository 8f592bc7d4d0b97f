/*
 * Shows the escort ship panel in one of two modes, chosen by the State field of the data passed to
 * tong_escort_carstatus_init_set. With no state, it fills the ship's name, holder, strength,
 * quality and durability into children of Page6_Contents_List, loads the escortStatue text into a
 * scrolling ColorTextMain, and brings the list and boat into view. With a state, it moves the list
 * aside, shows the state text and, after a short wait, moves the boat away. carType drives both
 * the quality text and its material.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tong_Escort_Car_Statu_Init : MonoBehaviour
{
	public Transform Statu_text_T;

	public Transform Boat_T;

	public Material[] Color_Material;

	public Transform colorFont_T;

	public Transform grop_T;

	private ColorTextMain colorFont_txt;

	private TextMesh text_p;

	public virtual void  Awake()
	{
		text_p = (TextMesh) Statu_text_T.GetComponent(typeof(TextMesh));
	}
	
	/// <summary>
	/// This is an iterator, so its body runs only as it is enumerated, for example by
	/// StartCoroutine; a plain call does nothing.
	/// </summary>
	public virtual IEnumerator tong_escort_carstatus_init_set( object _data  )
	{
		object state = Reflect.field(_data, "State");
		// State is compared with the literal string "null" and with an empty string, not with a
		// null reference.
		if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(state, "null") || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(state, string.Empty)))
		{
			set_gameobject_text_contents("Page6_Title_Car_Name_Text", (string) Reflect.field(_data, "escortName"));
			set_gameobject_text_contents("Page6_Title_Car_HoldName_Text", (string) Reflect.field(_data, "masterName"));
			set_gameobject_text_contents("Page6_Title_Car_Fighting_Text", Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_data, "strength"), string.Empty));
			set_gameobject_text_contents("Page6_Title_Car_Quality_Text", getColorString(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "carType"))));
			set_gameobject_text_contents("Page6_Title_Car_Life_Text", Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_data, "curLasting"), string.Empty));
			object statu_data = Reflect.field(_data, "escortStatue");
			if ((!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(statu_data, null) || !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(statu_data, string.Empty)))
			{
				colorFont_txt = (ColorTextMain) colorFont_T.GetComponent(typeof(ColorTextMain));
				colorFont_txt.change_text((string) statu_data);
				Slip _slip1 = (Slip) grop_T.GetComponent(typeof(Slip));
				_slip1.reset_page_pos();
				_slip1.set_end_edge_pos_dis(new Vector3(0, colorFont_txt.FontTotalHeight, 0));
			}
			int listX;
			Vector3 listPos;
			listX = 0;
			listPos = transform.Find("Page6_Contents_List").localPosition;
			listPos.x = listX;
			transform.Find("Page6_Contents_List").localPosition = listPos;
			((MeshRenderer) transform.Find("Page6_Contents_List/Page6_Title_Car_Quality_Text").GetComponent(typeof(MeshRenderer))).renderer.material = getColor(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "carType")));
			// The boat goes back to the local origin; the other branch parks it at -1000 on every
			// axis.
			Boat_T.transform.localPosition = new Vector3(0, 0, 0);
			int statuX;
			Vector3 statuPos;
			// The status text is parked at x -1000 and emptied while the details list is shown.
			statuX = (-1000);
			statuPos = Statu_text_T.localPosition;
			statuPos.x = statuX;
			Statu_text_T.localPosition = statuPos;
			text_p.text = string.Empty;
		}
		else
		{
			int listX;
			Vector3 listPos;
			listX = (-100);
			listPos = transform.Find("Page6_Contents_List").localPosition;
			listPos.x = listX;
			transform.Find("Page6_Contents_List").localPosition = listPos;
			float statuX;
			Vector3 statuPos;
			statuX = 5.041455f;
			statuPos = Statu_text_T.localPosition;
			statuPos.x = statuX;
			Statu_text_T.localPosition = statuPos;
			text_p.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(state, string.Empty);
			// The boat moves away 0.08 s after the state text appears.
			yield return new WaitForSeconds(0.08f);
			Boat_T.transform.localPosition = new Vector3(-1000, -1000, -1000);
		}
	}
	
	public virtual void tong_escort_countdown_time( string _timer )
	{
		set_gameobject_text_contents("Page6_Title_Car_LifeTime_Text", _timer);
	}
	
	/// <summary>
	/// Maps carType 1 to 5 to a quality name; any other value returns null.
	/// </summary>
	public virtual string getColorString( int num )
	{
		string quality;
		quality = null;
		switch (num)
		{
		case 1:
			quality = "绿色";
			break;
		case 2:
			quality = "蓝色";
			break;
		case 3:
			quality = "紫色";
			break;
		case 4:
			quality = "橙色";
			break;
		case 5:
			quality = "红色";
			break;
		}
		return quality;
	}
	
	public virtual Material getColor( int num )
	{
		// carType 1 to 5 selects Color_Material[0] to [4]; for example, 3 gives index 2, so the
		// array needs five entries. Other values give null.
		switch (num)
		{
		case 1:
			return Color_Material[0];
		case 2:
			return Color_Material[1];
		case 3:
			return Color_Material[2];
		case 4:
			return Color_Material[3];
		case 5:
			return Color_Material[4];
		default:
			return null;
		}
	}

	public virtual void  set_gameobject_text_contents( string name_s , string text_s  )
	{
		TextMesh screen_text;
		screen_text = null;
		// name_s is a path relative to Page6_Contents_List. A missing child makes Find return
		// null, and GetComponent then throws.
		screen_text = (TextMesh) transform.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("Page6_Contents_List/", name_s)).GetComponent(typeof(TextMesh));
		screen_text.text = text_s;
	}

	public new virtual void Main()
	{
	}
}
