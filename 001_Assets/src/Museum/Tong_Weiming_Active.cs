/*
 * Runs a gate's flag. set_weiming_state stores the gate id, completion and activation and picks
 * the flag's sprite cell; on release the flag either shows a tip or asks the main event handler to
 * activate it.
 */
using UnityEngine;

public class Tong_Weiming_Active : MonoBehaviour
{
    private string ChapterId = string.Empty;
    private bool IsActive;
    private bool ChapterIsComplete;

    /// <summary>
    /// Sprite cells for the flag: index 0 when inactive and index 1 when active.
    /// </summary>
    private static Vector2[] FlagLocation = new Vector2[]
    {
        new Vector2(368f, 54f),
        new Vector2(368f, 0f)
    };

    /// <summary>
    /// Completion is checked before activation, so a gate that is not completed shows the
    /// not-cleared tip even if it is marked active. Only a completed, inactive gate posts the
    /// Activation event with its id.
    /// </summary>
    public void on_release()
    {
        if (!ChapterIsComplete)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>您未通关不能激活联盟旗帜!");
        }
        else if (IsActive)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>您已激活该关卡的联盟旗帜!");
        }
        else
        {
            haxe.lang.DynamicObject evt = new haxe.lang.DynamicObject();
            Reflect.setField(evt, "EventType", "click");
            Reflect.setField(evt, "EventNode", "TongPanel");
            Reflect.setField(evt, "EventFrom", "UIWeiMing");
            Reflect.setField(evt, "EventThingsName", "Activation");
            Reflect.setField(evt, "EventParam", ChapterId);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", evt);
        }
    }

    public void set_weiming_state(string chapter_id, bool is_active, bool chapter_complete)
    {
        ChapterIsComplete = chapter_complete;
        ChapterId = chapter_id;
        IsActive = is_active;
        if (IsActive)
        {
            The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(gameObject, FlagLocation[1].x, FlagLocation[1].y);
        }
        else
        {
            The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(gameObject, FlagLocation[0].x, FlagLocation[0].y);
        }
    }
}
