/*
 * Fills and shows a character property panel from a dynamic data object received by notification.
 * Awake registers two observers. A CheckEquip event passes its EventParam to
 * HxPeopleCenterPropertyAccept in mode 2, and a Show or Hide event plays the window animation,
 * with Hide destroying the panel object afterwards. HxPeopleCenterPropertyAccept sets star sprites
 * and titles directly, then pushes each text value, quality tint and bar scale to child objects
 * through BroadcastMessage, naming the target in each message's name field. set_title_info is
 * static and works on an array of four transforms: one empty-state marker followed by three title
 * slots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class Game_people_center_Property_Accept : MonoBehaviour
{
    /// <summary>
    /// Star sprites. HxPeopleCenterPropertyAccept reads indices 0 to 2, so at least three entries
    /// are needed.
    /// </summary>
    public Transform[] Start_T;

    /// <summary>
    /// Slot 0 is shown only when there are no titles. Slots 1 to 3 hold up to three titles, as
    /// set_title_info lays out.
    /// </summary>
    public Transform[] Title_T;

    /// <summary>
    /// TextMesh targets for the GemBuffLevel and GemBuffTip strings respectively.
    /// </summary>
    public Transform Tianming_T;

    public Transform Gem_T;

    public Game_people_center_Property_Accept()
    {
        Title_T = new Transform[4];
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeopleCenterPropertyAccept");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeopleCenterPropertyShowClose");
    }

    public virtual void on_HxPeopleCenterPropertyAccept(Notification e)
    {
        // Only the CheckEquip node is handled. EventParam is coerced to DynamicObject when it
        // arrives as another runtime type, and mode 2 turns on the star and title updates.
        if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "CheckEquip"))
        {
            var runtimeObj = Reflect.field(e.data, "EventParam");
            if (!(runtimeObj is DynamicObject)) runtimeObj = RuntimeServices.Coerce(runtimeObj, typeof(DynamicObject));
            HxPeopleCenterPropertyAccept((DynamicObject)runtimeObj, 2);
        }
    }

    public virtual IEnumerator on_HxPeopleCenterPropertyShowClose(Notification e)
    {
        object close;
        close = Reflect.field(e.data, "EventThingsName");
        // Any EventThingsName other than Show or Hide is ignored.
        if (RuntimeServices.EqualityOperator(close, "Show")) {
            animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(close, "Hide")) {
            animation.Play("Windows_Hide");
            // Waiting the full clip length lets Windows_Hide finish before the panel object,
            // looked up by its clone name, is destroyed.
            yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
            DestroyImmediate(GameObject.Find("Game_people_center_Property(Clone)"));
        }
    }

    public virtual void HxPeopleCenterPropertyAccept(DynamicObject _v, int menu_f)
    {
        The_2D_Tile_Sprite_MeshUV tile_C = null;
        // A null data object leaves the panel unchanged.
        if (!RuntimeServices.EqualityOperator(_v, null))
        {
            if (menu_f == 1)
            {
            }
            else if (menu_f == 2)
            {
                int i;
                i = 0;
                // The Star value picks the sprite for each of three slots. With Star 2, slots 0
                // and 1 get the cell at (235, 0) and slot 2 gets the cell at (297, 0). A Star of 0
                // or below leaves all three on (297, 0).
                for (; i < 3; i++)
                {
                    tile_C = (The_2D_Tile_Sprite_MeshUV)Start_T[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
                    int num_f;
                    num_f = RuntimeServices.UnboxInt32(Reflect.field(_v, "Star"));
                    if (i < num_f)
                    {
                        tile_C.SpriteX = 235;
                        tile_C.SpriteY = 0;
                    }
                    else
                    {
                        tile_C.SpriteX = 297;
                        tile_C.SpriteY = 0;
                    }
                    tile_C.set_mesh_uv();
                }

                var titles = Reflect.field(_v, "HeroTitleList");
                Game_people_center_Property_Accept.set_title_info(titles, Title_T);
            }

            // Runs for every non-null data object whatever the mode. GemBuffLevel and GemBuffTip
            // are coerced to strings before being shown.
            TextMesh tian_ming_c = Tianming_T.GetComponent("TextMesh") as TextMesh;
            object runtimeObj = Reflect.field(_v, "GemBuffLevel");
            if (!(runtimeObj is string)) runtimeObj = RuntimeServices.Coerce(runtimeObj, typeof(string));
            tian_ming_c.text = (string)runtimeObj;
            TextMesh gem_c = Gem_T.GetComponent("TextMesh") as TextMesh;
            object runtimeObj2 = Reflect.field(_v, "GemBuffTip");
            if (!(runtimeObj2 is string)) runtimeObj2 = RuntimeServices.Coerce(runtimeObj2, typeof(string));
            gem_c.text = (string)runtimeObj2;
            DynamicObject msg_text;
            // msg_text and msg_mesh are reused for every broadcast, with only their name and value
            // overwritten between calls. BroadcastMessage runs receivers immediately, so each call
            // sees the values set just before it.
            msg_text = new DynamicObject();
            Reflect.setField(msg_text, "name", "Game_people_Center_up_Name");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "NickName"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            DynamicObject msg_mesh;
            msg_mesh = new DynamicObject();
            Reflect.setField(msg_mesh, "name", "Game_people_Center_up_Name");
            Reflect.setField(msg_mesh, "Quality", Reflect.field(_v, "Quality"));
            BroadcastMessage("set_MeshRenderer_gameobject", msg_mesh);
            Reflect.setField(msg_text, "name", "Game_people_Center_up_qualification_Text");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Color"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_mesh, "name", "Game_people_Center_up_qualification_Text");
            Reflect.setField(msg_mesh, "Quality", Reflect.field(_v, "Quality"));
            BroadcastMessage("set_MeshRenderer_gameobject", msg_mesh);
            Reflect.setField(msg_text, "name", "Game_people_Center_up_level_Text");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Level"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_Center_up_Career_Text");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Career"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_Center_up_fight_txt");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Strength"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            int multiLength;
            // Values go through Std.string and parseInt so any runtime type becomes an int.
            // MultiLength is the shared maximum for the four multiplier rows below.
            multiLength = UnityBuiltins.parseInt(Std.@string(Reflect.field(_v, "MultiLength")));
            float scale_f;
            scale_f = 1.435f;
            Reflect.setField(msg_text, "name", "Game_people_center_ce_life_num");
            int num_f2 = UnityBuiltins.parseInt(Std.@string(Reflect.field(_v, "HealthMulti")));
            // Each multiplier is capped at MultiLength before it is shown and used as the bar
            // value. With HealthMulti 12 and MultiLength 10, the text shows 10 and set_ScaleX gets
            // press_value 10 of totalValue 10 with totalScalse 1.435.
            if (num_f2 > multiLength) num_f2 = multiLength;
            Reflect.setField(msg_text, "num", num_f2);
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            DynamicObject msg_tile;
            // msg_tile is likewise reused for all four bars. Its name, value, total and the fixed
            // 1.435 scale are rewritten before each set_ScaleX broadcast.
            msg_tile = new DynamicObject();
            Reflect.setField(msg_tile, "name", "Game_people_center_ce_life_press");
            Reflect.setField(msg_tile, "press_value", num_f2);
            Reflect.setField(msg_tile, "totalValue", multiLength);
            Reflect.setField(msg_tile, "totalScalse", scale_f);
            BroadcastMessage("set_ScaleX", msg_tile);
            Reflect.setField(msg_text, "name", "Game_people_center_ce_attack_num");
            num_f2 = UnityBuiltins.parseInt(Std.@string(Reflect.field(_v, "AttackMulti")));
            if (num_f2 > multiLength) num_f2 = multiLength;
            Reflect.setField(msg_text, "num", num_f2);
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_tile, "name", "Game_people_center_ce_attack_press");
            Reflect.setField(msg_tile, "press_value", num_f2);
            Reflect.setField(msg_tile, "totalValue", multiLength);
            Reflect.setField(msg_tile, "totalScalse", scale_f);
            BroadcastMessage("set_ScaleX", msg_tile);
            Reflect.setField(msg_text, "name", "Game_people_center_ce_defense_num");
            num_f2 = UnityBuiltins.parseInt(Std.@string(Reflect.field(_v, "ArmorMulti")));
            if (num_f2 > multiLength) num_f2 = multiLength;
            Reflect.setField(msg_text, "num", num_f2);
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_tile, "name", "Game_people_center_ce_defense_press");
            Reflect.setField(msg_tile, "press_value", num_f2);
            Reflect.setField(msg_tile, "totalValue", multiLength);
            Reflect.setField(msg_tile, "totalScalse", scale_f);
            BroadcastMessage("set_ScaleX", msg_tile);
            Reflect.setField(msg_text, "name", "Game_people_center_ce_speed_num");
            num_f2 = UnityBuiltins.parseInt(Std.@string(Reflect.field(_v, "SpeedMulti")));
            if (num_f2 > multiLength) num_f2 = multiLength;
            Reflect.setField(msg_text, "num", num_f2);
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_tile, "name", "Game_people_center_ce_speed_press");
            Reflect.setField(msg_tile, "press_value", num_f2);
            Reflect.setField(msg_tile, "totalValue", multiLength);
            Reflect.setField(msg_tile, "totalScalse", scale_f);
            BroadcastMessage("set_ScaleX", msg_tile);
            Reflect.setField(msg_text, "name", "Game_people_center_down_life_num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Health"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_attack_Num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Attack"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_defense_num");
            // Armor is converted to a string first, while the other lower-panel values are passed
            // as they come.
            Reflect.setField(msg_text, "num", Std.@string(Reflect.field(_v, "Armor")));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_speed_num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Speed"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_hit_num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Accuracy"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_miss_num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Miss"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_crit_num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Crit"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
            Reflect.setField(msg_text, "name", "Game_people_center_down_wreck_num");
            Reflect.setField(msg_text, "num", Reflect.field(_v, "Ignore"));
            BroadcastMessage("set_TextMesh_gameobject", msg_text);
        }
    }

    public static void set_title_info(object title_list, Transform[] title_arr)
    {
        object runtimeObj = title_list;
        // title_list is coerced to Array when needed, both here and again for each element read.
        if (!(title_list is Array)) runtimeObj = RuntimeServices.Coerce(runtimeObj, typeof(Array));
        int num_f = HxArray.getLength((Array)runtimeObj);
        // Slot 0 is visible only when the list is empty.
        if (num_f == 0)
            title_arr[0].renderer.enabled = true;
        else
            title_arr[0].renderer.enabled = false;
        // At most three titles are shown. With two entries, slots 1 and 2 get the sprite at each
        // entry's X and Y, and slot 3 is hidden. Entries past the third are ignored.
        for (int i = 0; i < 3; i++)
        {
            if (i < num_f)
            {
                var runtimeObj1 = title_list;
                if (!(title_list is Array)) runtimeObj1 = RuntimeServices.Coerce(runtimeObj1, typeof(Array));
                var runtimeObj2 = HxArray.getChildByIndex((Array)runtimeObj1, i);
                if (!(runtimeObj2 is DynamicObject)) runtimeObj2 = RuntimeServices.Coerce(runtimeObj2, typeof(DynamicObject));
                DynamicObject v_data = (DynamicObject)runtimeObj2;
                The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(title_arr[i + 1].gameObject, RuntimeServices.UnboxSingle(Reflect.field(v_data, "X")), RuntimeServices.UnboxSingle(Reflect.field(v_data, "Y")));
                title_arr[i + 1].renderer.enabled = true;
            }
            else
            {
                title_arr[i + 1].renderer.enabled = false;
            }
        }
    }
}
