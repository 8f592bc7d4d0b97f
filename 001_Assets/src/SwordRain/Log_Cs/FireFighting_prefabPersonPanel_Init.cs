/*
 * Builds a character preview panel from a prefab looked up by animation name. InitObject clones
 * the prefab under this object and removes its "2d people info" child. It then moves the clone and
 * all its descendants onto layer 8, poses it playing "idle", and picks the crown sprite from a
 * three-entry table. Awake must run first, because it caches the crown's tile component that
 * InitObject writes to. SetNickNames lays out a column of title sprites from a pooled list,
 * SetWing turns on a wing child of the clone, and ClearStandMan destroys the clone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using haxe.lang;
using haxe.root;
using UnityEngine;

[Serializable]
public class FireFighting_prefabPersonPanel_Init : MonoBehaviour
{
    /// <summary>
    /// The character clone that InitObject creates and parents under this panel. SetWing searches
    /// inside it, and ClearStandMan destroys it.
    /// </summary>
    private Transform StandMan;

    /// <summary>
    /// Set in the inspector. Awake reads its The_2D_Tile_Sprite_MeshUV component.
    /// </summary>
    public Transform Crown;

    /// <summary>
    /// Template that SetNickNames clones when the pool has fewer titles than names.
    /// </summary>
    public GameObject TitleObj;

    /// <summary>
    /// Cached by Awake from Crown and written by InitObject, so Awake has to run before InitObject.
    /// </summary>
    private The_2D_Tile_Sprite_MeshUV Tile2DSpriteMeshUV;

    /// <summary>
    /// Each setNickName call overwrites this, so it only ever holds the title handled last.
    /// </summary>
    private The_2D_Tile_Sprite_MeshUV Tile2DSpriteMeshUV2;

    /// <summary>
    /// Three (SpriteX, SpriteY) pairs, read as PosArr[CrownIndex*2] and PosArr[CrownIndex*2+1].
    /// That makes CrownIndex 0 to 2 valid; CrownIndex 1 gives 821 and 2.
    /// </summary>
    private UnityScript.Lang.Array PosArr;

    /// <summary>
    /// Pool of title objects kept across SetNickNames calls. It only grows, and surplus entries are
    /// hidden rather than destroyed.
    /// </summary>
    private System.Collections.ArrayList TitleArr;

    public FireFighting_prefabPersonPanel_Init()
    {
        this.PosArr = new UnityScript.Lang.Array(784, 2, 821, 2, 859, 2);
        this.TitleArr = new System.Collections.ArrayList();
    }

    public virtual new void Awake()
    {
        this.Tile2DSpriteMeshUV = this.Crown.GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
    }

    public virtual new void InitObject(string prefabName, int CrownIndex)
    {
        Transform person = Goals.get_prefab_by_aniname(prefabName);
        this.StandMan = ((Transform)(UnityEngine.Object.Instantiate(person)));
        this.StandMan.gameObject.layer = 8;
        this.StandMan.parent = this.gameObject.transform;
        // FixPrefab runs after parenting and before positioning. It destroys the info child and
        // walks the rest of the hierarchy, so every descendant ends up on layer 8 like the root.
        this.FixPrefab();
        this.StandMan.localPosition = new Vector3(0.890079F, 0.2726834F, 0.4521484F);
        this.StandMan.FindChild("3d model").animation.Play("idle");
        Quaternion rotation = Quaternion.identity;
        // Yaw of 30 degrees and roll of 180 degrees, applied relative to the panel.
        rotation.eulerAngles = new Vector3(0L, 30L, 180L);
        this.StandMan.localRotation = rotation;
        this.Tile2DSpriteMeshUV.SpriteX = RuntimeServices.UnboxSingle(this.PosArr[CrownIndex * 2]);
        this.Tile2DSpriteMeshUV.SpriteY = RuntimeServices.UnboxSingle(this.PosArr[CrownIndex * 2 + 1]);
        // The mesh is rebuilt and its UVs refreshed only after both coordinates are set, so the
        // chosen crown offset takes effect.
        this.Tile2DSpriteMeshUV.create_mesh();
        this.Tile2DSpriteMeshUV.set_mesh_uv();
    }

    public virtual new void SetNickNames(object ar)
    {
        object nickArr = ar;

        if (!(ar is Array))
        {
            nickArr = RuntimeServices.Coerce(nickArr, typeof(Array));
        }
        int length = HxArray.getLength((Array)nickArr);
        int offset = this.TitleArr.Count;
        int i = 0;
        GameObject tileOb = null;
        // Indexes below the pool size reuse an existing title. Indexes beyond it clone TitleObj,
        // add the clone to the pool and parent it here. Example: with a pool of 2 and three names,
        // entries 0 and 1 are reused and entry 2 is created.
        for (; i < length; ++i)
        {

            if (i < offset)
            {
                object title = this.TitleArr[i];

                if (!(title is GameObject))
                {
                    title = RuntimeServices.Coerce(title, typeof(GameObject));
                }
                tileOb = ((GameObject)title);
            }
            else
            {
                tileOb = ((GameObject)(UnityEngine.Object.Instantiate(this.TitleObj)));
                this.TitleArr.Add(tileOb);
                tileOb.transform.parent = this.transform;
            }
            // Each element's "point" field carries the X and Y atlas offsets that setNickName
            // reads.
            this.setNickName(tileOb, Reflect.field(HxArray.getChildByIndex((Array)nickArr, i), "point"), i);
        }
        // i starts at the list length, so this loop only runs when the pool is larger than the
        // list. Example: a pool of 5 and three names hides entries 3 and 4 by moving them to local
        // y -10000.
        for (; i < offset; ++i)
        {
            object unused = this.TitleArr[i];

            if (!(unused is GameObject))
            {
                unused = RuntimeServices.Coerce(unused, typeof(GameObject));
            }
            tileOb = ((GameObject)unused);
            float Y = -10000L;
            Vector3 position = tileOb.transform.localPosition;
            position.y = Y;
            tileOb.transform.localPosition = position;
        }
    }

    public virtual new void setNickName(GameObject go, object info, int index)
    {
        // The atlas offset comes from the info object's X and Y fields, then the mesh is rebuilt
        // so the title shows that region.
        this.Tile2DSpriteMeshUV2 = go.GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV;
        this.Tile2DSpriteMeshUV2.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(info, "X"));
        this.Tile2DSpriteMeshUV2.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(info, "Y"));
        this.Tile2DSpriteMeshUV2.create_mesh();
        this.Tile2DSpriteMeshUV2.set_mesh_uv();
        float X = 0.1806538F;
        Vector3 position = go.transform.localPosition;
        position.x = X;
        go.transform.localPosition = position;
        // Rows step down 0.3 units per index: index 0 sits at y -1.772083 and index 2 at
        // -2.372083, all at x 0.1806538.
        float Y = index * -0.3F - 1.772083F;
        Vector3 shifted = go.transform.localPosition;
        shifted.y = Y;
        go.transform.localPosition = shifted;
    }

    public virtual new void FixPrefab()
    {
        // DestroyImmediate removes the child at once, so SetLayer does not visit it afterwards.
        UnityEngine.Object.DestroyImmediate(this.StandMan.FindChild("2d people info").gameObject);
        this.SetLayer(this.StandMan);
    }

    /// <summary>
    /// Depth-first walk that sets layer 8 on curTrans, then recurses into each direct child. A leaf
    /// returns straight away.
    /// </summary>
    public virtual new void SetLayer(Transform curTrans)
    {
        curTrans.gameObject.layer = 8;
        if (curTrans.childCount == 0)
        {
            return;
        }

        {
            System.Collections.IEnumerator tranList = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(curTrans);
            while (tranList.MoveNext())
            {
                Transform childTrans;
                {
                    object child = tranList.Current;

                    if (!(child is Transform))
                    {
                        child = RuntimeServices.Coerce(child, typeof(Transform));
                    }
                    childTrans = ((Transform)child);
                }
                this.SetLayer(childTrans);
            }
        }
    }

    public virtual new void SetWing(object _data)
    {
        // Null data leaves every wing untouched.
        if (!RuntimeServices.EqualityOperator(_data, null))
        {
            object data = _data;

            if (!(_data is DynamicObject))
            {
                data = RuntimeServices.Coerce(data, typeof(DynamicObject));
            }
            DynamicObject dynData = ((DynamicObject)(data));
            // The "module" value is turned into a string and appended to the path. For example,
            // module 3 looks up "3d model/chibang_3" under StandMan, and a missing child just
            // returns.
            string curModule = Reflect.field(dynData, "module").ToString();
            Transform wing = this.StandMan.Find("3d model/chibang_" + curModule);
            if (wing == null)
            {
                return;
            }
            // The wing copies StandMan's layer so it renders together with the model.
            wing.gameObject.layer = this.StandMan.gameObject.layer;
            wing.gameObject.active = true;
        }
    }

    public virtual new void ClearStandMan()
    {
        // Unity's overloaded == treats a destroyed object as null, so calling this again after the
        // clone is gone does nothing.
        if (((UnityEngine.Object)(this.StandMan)) != null)
        {
            UnityEngine.Object.DestroyImmediate(this.StandMan.gameObject);
        }
    }

    public virtual new void Start()
    {
    }

    public virtual new void Update()
    {
    }

    public virtual new void Main()
    {
    }
}
