/*
 * Builds a chapter's level-select page when a notification arrives with EventThingsName "Init".
 * The handler reads CurrentChapter and the TotalGate and LockGate arrays from the event's
 * EventParam. It updates the chapter title sprite and destroys the gate objects from the previous
 * build. It then clones GameLevelsItem for each TotalGate entry and GameLevelsItemAlpha for each
 * LockGate entry, placing each clone's map background by its Item number through byItemGetMap,
 * byItemGetPostion and setMap. Only TotalGate clones get a name, a status and a GateId, and the
 * page buttons are then set for chapters 1 through 13.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using haxe.root;
using UnityEngine;

[Serializable]
public class GameLevels : MonoBehaviour
{
    /// <summary>
    /// Template cloned once per TotalGate entry. Its clones get the map, name labels, status label
    /// and gate id.
    /// </summary>
    public GameObject GameLevelsItem;

    /// <summary>
    /// Template cloned once per LockGate entry. Its clones get only the map background and a
    /// position.
    /// </summary>
    public GameObject GameLevelsItemAlpha;

    /// <summary>
    /// Clones from the last build, kept so that destoryGameLevelsItem can remove them before the
    /// next one.
    /// </summary>
    private System.Collections.ArrayList CurrentGate;

    /// <summary>
    /// Locked-gate clones from the last build, removed by destoryGameLevelsItemAlpha.
    /// </summary>
    private System.Collections.ArrayList LockGate;

    public GameLevels()
    {
        this.CurrentGate = new System.Collections.ArrayList();
        this.LockGate = new System.Collections.ArrayList();
    }

    public virtual new void Awake()
    {
        // Registers for the "on_HxGameLevel_Init" message. Nothing is built for notifications
        // posted before Awake.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevel_Init");
    }

    public virtual new void on_HxGameLevel_Init(Notification e)
    {
        // Any other EventThingsName is ignored, so the same message name can carry other events.
        if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init"))
        {
            return;
        }

        DynamicObject dyData;
        {
            object eventParam = Reflect.field(e.data, "EventParam");

            if (!(eventParam is DynamicObject))
            {
                eventParam = RuntimeServices.Coerce(eventParam, typeof(DynamicObject));
            }
            dyData = ((DynamicObject)(eventParam));
        }
        // EventParam is expected to hold CurrentChapter, TotalGate and LockGate. Each array
        // element holds Item, PosX and PosY, and TotalGate elements also hold Name, GateId and
        // IsComplete.
        int CurrentChapter = RuntimeServices.UnboxInt32(Reflect.field(dyData, "CurrentChapter"));
        // BroadcastMessage reaches components on this object and its descendants. It runs before
        // the old gates are destroyed, so the clones made below do not receive it.
        this.BroadcastMessage("getCurrentChapter", CurrentChapter);
        object totalGates = Reflect.field(dyData, "TotalGate");
        object lockGates = Reflect.field(dyData, "LockGate");
        // totalGates and totalArr read the same field. The loop count comes from totalArr, while
        // the elements are taken from totalGates on each pass.
        object totalArr = Reflect.field(dyData, "TotalGate");

        if (!(totalArr is Array))
        {
            totalArr = RuntimeServices.Coerce(totalArr, typeof(Array));
        }
        int totalLength = HxArray.getLength((Array)totalArr);
        object lockArr = Reflect.field(dyData, "LockGate");

        if (!(lockArr is Array))
        {
            lockArr = RuntimeServices.Coerce(lockArr, typeof(Array));
        }
        int cLength = HxArray.getLength((Array)lockArr);
        // Scratch values reused by both loops and reassigned for every gate before setMap uses
        // them.
        float X = 0L;
        float Y = 0L;
        float Width = 0L;
        float Height = 0L;
        float ScaleX = 0L;
        float ScaleY = 0L;
        float PosX = 0L;
        float PosY = 0L;
        this.showTitleByChapter(CurrentChapter);
        // The old clones are destroyed before new ones are made, so a rebuild replaces the page
        // instead of stacking on top of it.
        this.destoryGameLevelsItem();
        this.destoryGameLevelsItemAlpha();

        DynamicObject goalBgMapset = null;
        ColorTextMain Title = null;
        ColorTextMain Title_whrite = null;
        ColorTextMain Status = null;
        The_2D_Tile_Sprite_MeshUV TitleBgMapset = null;
        GameLevels_Gate gateInfo = null;
        DynamicObject mapset = null;

        for (int index = 0; index < totalLength; ++index)
        {
            {
                object gates = totalGates;

                if (!(totalGates is Array))
                {
                    gates = RuntimeServices.Coerce(gates, typeof(Array));
                }
                object gate = HxArray.getChildByIndex((Array)gates, index);

                if (!(gate is DynamicObject))
                {
                    gate = RuntimeServices.Coerce(gate, typeof(DynamicObject));
                }
                goalBgMapset = ((DynamicObject)(gate));
            }
            // Item picks the map region and its offset. A value outside 1 to 8 yields an object
            // with no fields set.
            mapset = this.byItemGetMap(RuntimeServices.UnboxInt32(Reflect.field(goalBgMapset, "Item")));
            GameObject gameGateObj = ((GameObject)(UnityEngine.Object.Instantiate(this.GameLevelsItem)));
            gameGateObj.transform.parent = this.gameObject.transform;
            {
                X = RuntimeServices.UnboxSingle(Reflect.field(mapset, "X"));
                Y = RuntimeServices.UnboxSingle(Reflect.field(mapset, "Y"));
                Width = RuntimeServices.UnboxSingle(Reflect.field(mapset, "Width"));
                Height = RuntimeServices.UnboxSingle(Reflect.field(mapset, "Height"));
                ScaleX = RuntimeServices.UnboxSingle(Reflect.field(mapset, "ScaleX"));
                ScaleY = RuntimeServices.UnboxSingle(Reflect.field(mapset, "ScaleY"));
                // PosX and PosY come from the gate entry, not the Item table, so two gates with
                // the same Item can sit in different places.
                PosX = RuntimeServices.UnboxSingle(Reflect.field(goalBgMapset, "PosX"));
                PosY = RuntimeServices.UnboxSingle(Reflect.field(goalBgMapset, "PosY"));
                this.setMap(gameGateObj, goalBgMapset, X, Y, Width, Height, ScaleX, ScaleY, PosX, PosY);
            }
            // The template has to contain children with these exact names.
            Title = gameGateObj.transform.FindChild("GameLevelsName").GetComponent("ColorTextMain") as ColorTextMain;
            Title.TextChangeDynamic = false;
            Title_whrite = gameGateObj.transform.FindChild("GameLevelsName_White").GetComponent("ColorTextMain") as ColorTextMain;
            Title_whrite.TextChangeDynamic = false;
            {
                object titleName = Reflect.field(goalBgMapset, "Name");

                if (!(titleName is string))
                {
                    titleName = RuntimeServices.Coerce(titleName, typeof(string));
                }
                Title.change_text(((string)(titleName)));
            }
            Status = gameGateObj.transform.FindChild("GameLevels_CompleteStatus").GetComponent("ColorTextMain") as ColorTextMain;
            TitleBgMapset = gameGateObj.transform.FindChild("GameLevels_TitleBg").GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
            gateInfo = gameGateObj.transform.FindChild("GameLevels_TitleBg").GetComponent("GameLevels_Gate") as GameLevels_Gate;
            {
                object gateId = Reflect.field(goalBgMapset, "GateId");

                if (!(gateId is string))
                {
                    gateId = RuntimeServices.Coerce(gateId, typeof(string));
                }
                // The gate id is stored on the title background's GameLevels_Gate component.
                gateInfo.GateId = ((string)(gateId));
            }
            // For completed gates, the main title gets only size and colour tags while the white
            // title shows Name. The status turns green and the background uses offset 929.
            // Otherwise it is the reverse: the main title shows Name, the white title has only
            // tags, the status is yellow and the offset is 976. In both cases exactly one of the
            // two labels carries the name.
            if (RuntimeServices.ToBool(Reflect.field(goalBgMapset, "IsComplete")))
            {
                Title.Text = "<s:0.042><c:ffffff>";

                Title.change_text("<s:0.042><c:ffffff>");
                object whiteText = Reflect.field(goalBgMapset, "Name");

                if (!(whiteText is string))
                {
                    whiteText = RuntimeServices.Coerce(whiteText, typeof(string));
                }
                Title_whrite.Text = ((string)(whiteText));
                {
                    object whiteName = Reflect.field(goalBgMapset, "Name");

                    if (!(whiteName is string))
                    {
                        whiteName = RuntimeServices.Coerce(whiteName, typeof(string));
                    }
                    Title_whrite.change_text(((string)(whiteName)));
                }
                Status.change_text("<s:0.042><c:00ff00>已完成");

                Status.Text = "<s:0.042><c:00ff00>已完成";
                TitleBgMapset.SpriteX = 929L;
            }
            else
            {
                {
                    object titleText = Reflect.field(goalBgMapset, "Name");

                    if (!(titleText is string))
                    {
                        titleText = RuntimeServices.Coerce(titleText, typeof(string));
                    }
                    Title.Text = ((string)(titleText));
                }
                {
                    object nameText = Reflect.field(goalBgMapset, "Name");

                    if (!(nameText is string))
                    {
                        nameText = RuntimeServices.Coerce(nameText, typeof(string));
                    }
                    Title.change_text(((string)(nameText)));
                }
                Title_whrite.Text = "<s:0.042><c:ffffff>";

                Title_whrite.change_text("<s:0.042><c:ffffff>");
                Status.change_text("<s:0.042><c:ffff00>进行中");

                Status.Text = "<s:0.042><c:ffff00>进行中";
                TitleBgMapset.SpriteX = 976L;
            }
            // One UV refresh after the branch applies whichever SpriteX was chosen.
            TitleBgMapset.set_mesh_uv();
            // The clone is recorded so the next build can destroy it.
            this.CurrentGate.Add(gameGateObj);
        }
        // Locked gates reuse the same map and position steps but skip the labels and the gate id.
        for (int index = 0; index < cLength; ++index)
        {
            {
                object gates = lockGates;

                if (!(lockGates is Array))
                {
                    gates = RuntimeServices.Coerce(gates, typeof(Array));
                }
                object gate = HxArray.getChildByIndex((Array)gates, index);

                if (!(gate is DynamicObject))
                {
                    gate = RuntimeServices.Coerce(gate, typeof(DynamicObject));
                }
                goalBgMapset = ((DynamicObject)(gate));
            }
            mapset = this.byItemGetMap(RuntimeServices.UnboxInt32(Reflect.field(goalBgMapset, "Item")));
            GameObject gameGateObj = ((GameObject)(UnityEngine.Object.Instantiate(this.GameLevelsItemAlpha)));
            gameGateObj.transform.parent = this.gameObject.transform;
            {
                X = RuntimeServices.UnboxSingle(Reflect.field(mapset, "X"));
                Y = RuntimeServices.UnboxSingle(Reflect.field(mapset, "Y"));
                Width = RuntimeServices.UnboxSingle(Reflect.field(mapset, "Width"));
                Height = RuntimeServices.UnboxSingle(Reflect.field(mapset, "Height"));
                ScaleX = RuntimeServices.UnboxSingle(Reflect.field(mapset, "ScaleX"));
                ScaleY = RuntimeServices.UnboxSingle(Reflect.field(mapset, "ScaleY"));
                PosX = RuntimeServices.UnboxSingle(Reflect.field(goalBgMapset, "PosX"));
                PosY = RuntimeServices.UnboxSingle(Reflect.field(goalBgMapset, "PosY"));
                this.setMap(gameGateObj, goalBgMapset, X, Y, Width, Height, ScaleX, ScaleY, PosX, PosY);
            }
            this.LockGate.Add(gameGateObj);
        }

        // The buttons are found by name under this object, so those children have to exist.
        GuiButton BeforePages = this.transform.Find("GameLevels_Button_BeforePages").GetComponent("GuiButton") as GuiButton;
        GuiButton NextPages = this.transform.Find("GameLevels_Button_NextPages").GetComponent("GuiButton") as GuiButton;
        The_2D_Tile_Sprite_MeshUV Before = this.transform.Find("GameLevels_Button_BeforePages").GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
        The_2D_Tile_Sprite_MeshUV Next = this.transform.Find("GameLevels_Button_NextPages").GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
        // The two checks run in order. Chapter 1 gives Before SpriteX 9, Before MyClickLayer -1
        // and Next 1. Chapter 13 gives Next SpriteX 207, Next -1 and Before 1, the second check
        // overwriting Before's layer. Chapter 5 gives Before 109, Next 315 and both layers 1.
        if (CurrentChapter <= 1)
        {
            Before.SpriteX = 9L;
            BeforePages.MyClickLayer = -1;
            NextPages.MyClickLayer = 1;
        }
        else
        {
            BeforePages.MyClickLayer = 1;
            Before.SpriteX = 109L;
        }
        Before.set_mesh_uv();
        if (CurrentChapter >= 13)
        {
            Next.SpriteX = 207L;
            BeforePages.MyClickLayer = 1;
            NextPages.MyClickLayer = -1;
        }
        else
        {
            NextPages.MyClickLayer = 1;
            Next.SpriteX = 315L;
        }
        Next.set_mesh_uv();
    }

    /// <summary>
    /// Places one gate clone. The MapBg child is moved to the Item's offset and given the atlas
    /// rectangle, then its x and y scale are set. Finally the clone's own local x and y are set,
    /// keeping z. localScale and localPosition return copies, so each is read, changed and assigned
    /// back. info is only read for its Item.
    /// </summary>
    public virtual new void setMap(GameObject gameObj, DynamicObject info, float X, float Y, float Width, float Height, float ScaleX, float ScaleY, float PosX, float PosY)
    {
        The_2D_Tile_Sprite_MeshUV mapBgMesh = null;
        gameObj.transform.FindChild("GameLevels_MapBg").localPosition = this.byItemGetPostion(RuntimeServices.UnboxInt32(Reflect.field(info, "Item")));
        mapBgMesh = gameObj.transform.FindChild("GameLevels_MapBg").GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
        mapBgMesh.SpriteX = X;
        mapBgMesh.SpriteY = Y;
        mapBgMesh.SpriteWidth = Width;
        mapBgMesh.SpriteHeight = Height;
        // The UVs are refreshed only after all four rectangle values are set, so they use the
        // complete region.
        mapBgMesh.set_mesh_uv();
        float X1 = ScaleX;
        Vector3 scaleX = gameObj.transform.FindChild("GameLevels_MapBg").localScale;
        scaleX.x = X1;
        gameObj.transform.FindChild("GameLevels_MapBg").localScale = scaleX;
        float Y1 = ScaleY;
        Vector3 scaleY = gameObj.transform.FindChild("GameLevels_MapBg").localScale;
        scaleY.y = Y1;
        gameObj.transform.FindChild("GameLevels_MapBg").localScale = scaleY;
        float X2 = PosX;
        Vector3 positionX = gameObj.transform.localPosition;
        positionX.x = X2;
        gameObj.transform.localPosition = positionX;
        float Y2 = PosY;
        Vector3 positionY = gameObj.transform.localPosition;
        positionY.y = Y2;
        gameObj.transform.localPosition = positionY;
    }

    /// <summary>
    /// Chapters 1 to 13 each select a fixed title offset in the atlas. Any other chapter keeps the
    /// previous SpriteX and SpriteY, but the UVs are still refreshed.
    /// </summary>
    public virtual new void showTitleByChapter(int currentChapter)
    {
        The_2D_Tile_Sprite_MeshUV GameLevels_TitleText = this.transform.Find("GameLevels_Title").GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
        if (currentChapter == 1)
        {
            GameLevels_TitleText.SpriteX = 417L;
            GameLevels_TitleText.SpriteY = 594L;
        }
        else if (currentChapter == 2)
        {
            GameLevels_TitleText.SpriteX = 534L;
            GameLevels_TitleText.SpriteY = 594L;
        }
        else if (currentChapter == 3)
        {
            GameLevels_TitleText.SpriteX = 652L;
            GameLevels_TitleText.SpriteY = 594L;
        }
        else if (currentChapter == 4)
        {
            GameLevels_TitleText.SpriteX = 769L;
            GameLevels_TitleText.SpriteY = 594L;
        }
        else if (currentChapter == 5)
        {
            GameLevels_TitleText.SpriteX = 888L;
            GameLevels_TitleText.SpriteY = 594L;
        }
        else if (currentChapter == 6)
        {
            GameLevels_TitleText.SpriteX = 7L;
            GameLevels_TitleText.SpriteY = 648L;
        }
        else if (currentChapter == 7)
        {
            GameLevels_TitleText.SpriteX = 123L;
            GameLevels_TitleText.SpriteY = 648L;
        }
        else if (currentChapter == 8)
        {
            GameLevels_TitleText.SpriteX = 244L;
            GameLevels_TitleText.SpriteY = 648L;
        }
        else if (currentChapter == 9)
        {
            GameLevels_TitleText.SpriteX = 366L;
            GameLevels_TitleText.SpriteY = 648L;
        }
        else if (currentChapter == 10)
        {
            GameLevels_TitleText.SpriteX = 488L;
            GameLevels_TitleText.SpriteY = 648L;
        }
        else if (currentChapter == 11)
        {
            GameLevels_TitleText.SpriteX = 619L;
            GameLevels_TitleText.SpriteY = 970L;
        }
        else if (currentChapter == 12)
        {
            GameLevels_TitleText.SpriteX = 735L;
            GameLevels_TitleText.SpriteY = 970L;
        }
        else if (currentChapter == 13)
        {
            GameLevels_TitleText.SpriteX = 851L;
            GameLevels_TitleText.SpriteY = 970L;
        }
        GameLevels_TitleText.set_mesh_uv();
    }

    /// <summary>
    /// Returns a new object on every call. Pixel values are stored as ints and scales as floats,
    /// and callers unbox all of them as floats. Example: item 1 gives a 302 by 249 region at (0, 0)
    /// with scale 302/128 = 2.359375 by 249/128, about 1.945313.
    /// </summary>
    public virtual new DynamicObject byItemGetMap(int _Item)
    {
        DynamicObject mapInfo = new DynamicObject();
        if (_Item == 1)
        {
            Reflect.setField(mapInfo, "X", 0);
            Reflect.setField(mapInfo, "Y", 0);
            Reflect.setField(mapInfo, "Width", 302);
            Reflect.setField(mapInfo, "Height", 249);
            Reflect.setField(mapInfo, "ScaleX", 2.359375F);
            Reflect.setField(mapInfo, "ScaleY", 1.945313F);
        }
        else if (_Item == 2)
        {
            Reflect.setField(mapInfo, "X", 303);
            Reflect.setField(mapInfo, "Y", 0);
            Reflect.setField(mapInfo, "Width", 223);
            Reflect.setField(mapInfo, "Height", 249);
            Reflect.setField(mapInfo, "ScaleX", 1.742188F);
            Reflect.setField(mapInfo, "ScaleY", 1.945313F);
        }
        else if (_Item == 3)
        {
            Reflect.setField(mapInfo, "X", 532);
            Reflect.setField(mapInfo, "Y", 0);
            Reflect.setField(mapInfo, "Width", 228);
            Reflect.setField(mapInfo, "Height", 249);
            Reflect.setField(mapInfo, "ScaleX", 1.859375F);
            Reflect.setField(mapInfo, "ScaleY", 1.945313F);
        }
        else if (_Item == 4)
        {
            Reflect.setField(mapInfo, "X", 780);
            Reflect.setField(mapInfo, "Y", 0);
            Reflect.setField(mapInfo, "Width", 238);
            Reflect.setField(mapInfo, "Height", 249);
            Reflect.setField(mapInfo, "ScaleX", 1.859375F);
            Reflect.setField(mapInfo, "ScaleY", 1.945313F);
        }
        else if (_Item == 5)
        {
            Reflect.setField(mapInfo, "X", 0);
            Reflect.setField(mapInfo, "Y", 252);
            Reflect.setField(mapInfo, "Width", 196);
            Reflect.setField(mapInfo, "Height", 245);
            Reflect.setField(mapInfo, "ScaleX", 1.53125F);
            Reflect.setField(mapInfo, "ScaleY", 1.914063F);
        }
        else if (_Item == 6)
        {
            Reflect.setField(mapInfo, "X", 201);
            Reflect.setField(mapInfo, "Y", 252);
            Reflect.setField(mapInfo, "Width", 290);
            Reflect.setField(mapInfo, "Height", 245);
            Reflect.setField(mapInfo, "ScaleX", 2.265625F);
            Reflect.setField(mapInfo, "ScaleY", 1.914063F);
        }
        else if (_Item == 7)
        {
            Reflect.setField(mapInfo, "X", 501);
            Reflect.setField(mapInfo, "Y", 252);
            Reflect.setField(mapInfo, "Width", 244);
            Reflect.setField(mapInfo, "Height", 245);
            Reflect.setField(mapInfo, "ScaleX", 1.90625F);
            Reflect.setField(mapInfo, "ScaleY", 1.914063F);
        }
        else if (_Item == 8)
        {
            Reflect.setField(mapInfo, "X", 749);
            Reflect.setField(mapInfo, "Y", 252);
            Reflect.setField(mapInfo, "Width", 270);
            Reflect.setField(mapInfo, "Height", 245);
            Reflect.setField(mapInfo, "ScaleX", 2.109375F);
            Reflect.setField(mapInfo, "ScaleY", 1.914063F);
        }
        return mapInfo;
    }

    /// <summary>
    /// Items 1 to 8 all use z 3. Any other item leaves default(Vector3), which is the zero vector.
    /// </summary>
    public virtual new Vector3 byItemGetPostion(int _Item)
    {
        Vector3 v3Pos = default(Vector3);
        if (_Item == 1)
        {
            v3Pos = new Vector3(-0.8289647F, -0.2870474F, 3.0F);
        }
        else if (_Item == 2)
        {
            v3Pos = new Vector3(-0.6526237F, -0.2870474F, 3.0F);
        }
        else if (_Item == 3)
        {
            v3Pos = new Vector3(-0.7339361F, -0.2870474F, 3.0F);
        }
        else if (_Item == 4)
        {
            v3Pos = new Vector3(-0.8144395F, -0.3773947F, 3.0F);
        }
        else if (_Item == 5)
        {
            v3Pos = new Vector3(-0.517103F, -0.3773947F, 3.0F);
        }
        else if (_Item == 6)
        {
            v3Pos = new Vector3(-1.08629F, -0.343009F, 3.0F);
        }
        else if (_Item == 7)
        {
            v3Pos = new Vector3(-0.6724465F, -0.187665F, 3.0F);
        }
        else if (_Item == 8)
        {
            v3Pos = new Vector3(-0.7602315F, -0.3527174F, 3.0F);
        }
        return v3Pos;
    }

    /// <summary>
    /// Each recorded clone is destroyed at once, then the list is cleared so it holds no destroyed
    /// references.
    /// </summary>
    public virtual new void destoryGameLevelsItem()
    {

        for (int i = 0; i < CurrentGate.Count; ++i)
        {
            GameObject gameGateObj = CurrentGate[i] as GameObject;
            UnityEngine.Object.DestroyImmediate(gameGateObj);
        }
        this.CurrentGate.Clear();
    }

    /// <summary>
    /// Same as destoryGameLevelsItem, for the locked-gate clones.
    /// </summary>
    public virtual new void destoryGameLevelsItemAlpha()
    {

        for (int i = 0; i < LockGate.Count; ++i)
        {
            GameObject gameGateObj = LockGate[i] as GameObject;
            UnityEngine.Object.DestroyImmediate(gameGateObj);
        }
        this.LockGate.Clear();
    }

    public virtual new void Main()
    {
    }
}
