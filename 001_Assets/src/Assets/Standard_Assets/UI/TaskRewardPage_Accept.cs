/*
 * Fills in and shows the task reward page on on_HxTaskReward notifications. Init reads the reward
 * object from EventParam and writes its title, count, strength level, id and sprite cell into the
 * page's child objects. Show moves the page to the local origin and sets the click layer to 1.
 * Init does not move the page; only Show does.
 */
using System;

[Serializable]
public class TaskRewardPage_Accept : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform NumText_T;

	public UnityEngine.Transform LevelText_T;

	public UnityEngine.Transform CorlorText_T;

	public UnityEngine.Transform Pic_T;

	public virtual  void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTaskReward");
	}

	private  void  on_HxTaskReward( Notification e  )
	{
		System.Object thingsName = Reflect.field(e.data, "EventThingsName");
		if (Equals(thingsName, "Show"))
		{
			transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
			ClickLayer.NowClickLayer = 1;
		}
		else if (Equals(thingsName, "Init"))
		{
			System.Object reward = Reflect.field(e.data, "EventParam");
			ColorTextMain color_text = (ColorTextMain)CorlorText_T.GetComponent("ColorTextMain");
			// The title text is replaced only when Title converts to true, so a null Title keeps
			// the previous text.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(reward, "Title")))
			{
				color_text.change_text(Reflect.field(reward, "Title") + "");
			}
			// Example: Num 3 becomes "x3" and StrengthLevel 5 becomes "+5"; a missing field leaves
			// only the prefix.
			set_gameobject_text_contents(NumText_T, "x" + Reflect.field(reward, "Num"));
			set_gameobject_text_contents(LevelText_T, "+" + Reflect.field(reward, "StrengthLevel"));
			TaskRewardPage_Click_Btn Pic_js = (TaskRewardPage_Click_Btn)Pic_T.GetComponent("TaskRewardPage_Click_Btn");
			// The picture's click button later sends this id on CheckInfo. Id must be a string or
			// null, or the cast throws.
			Pic_js.set_id((string)Reflect.field(reward, "Id"));
			System.Object Map = Reflect.field(reward, "Map");
			// Convert.ToInt32 accepts numbers or numeric strings and returns 0 for null, so a
			// missing coordinate picks cell 0 on that axis.
			pic_position_set(Pic_T, System.Convert.ToInt32(Reflect.field(Map, "X")), System.Convert.ToInt32(Reflect.field(Map, "Y")));
		}
		return;
	}

	private  void  set_gameobject_text_contents( UnityEngine.Transform text_T , string text_s  )
	{
		UnityEngine.TextMesh text_Mesh = null;
		// The target must carry a TextMesh, or the assignment below throws.
		text_Mesh = (UnityEngine.TextMesh)text_T.GetComponent(typeof(UnityEngine.TextMesh));
		text_Mesh.text = text_s;
	}

	private  void  pic_position_set( UnityEngine.Transform obj , int x , int y  )
	{
		The_2D_Tile_Sprite_MeshUV Pic_js = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
		Pic_js.SpriteX = x;
		Pic_js.SpriteY = y;
		Pic_js.set_mesh_uv();
	}

	public virtual  void  Main()
	{
		return;
	}
}
