/*
 * Sends SQL text for the local tables out through root's data_out, tagging each query with the
 * asker's evt so the answer can be routed back. DataReady stores the rows of every init load in
 * tables under the table name, and the getters scan those cached rows. root must be set on the
 * shared instance before init or any load, and a getter needs its table's rows to have come back
 * through DataReady first.
 */
using System;
using haxe.lang;

// The local game data (tables under Resources/Sql). Loads go through root.data_out, whose rows come back
// through HxMain.data_in: a load's rows go to the DataReady of the class that asked (EventThingsName is the
// asker's {Mark, Id}); the tables that the getters read are loaded once, at init.
public class HxDataManager : haxe.lang.HxObject
{
    public HxDataManager()
    {
        HxDataManager.__hx_ctor(this);
    }

    public HxDataManager(haxe.lang.EmptyObject empty) {}

    /// <summary>
    /// The LOAD_ values are tags that callers put in evt's Id so they can tell their answers apart;
    /// init uses LOAD_Table. Tables names the twelve tables that init fetches whole for the
    /// getters.
    /// </summary>
    static HxDataManager()
    {
        HxDataManager.LOAD_HEROSAMPLE_ID = 1;
        HxDataManager.LOAD_RewardByIds = 2;
        HxDataManager.LOAD_StageCharter_ID = 3;
        HxDataManager.LOAD_MapPosData = 4;
        HxDataManager.LOAD_Enemy_ID = 5;
        HxDataManager.LOAD_EnemyGroup_ID = 6;
        HxDataManager.LOAD_Skill_ID = 7;
        HxDataManager.LOAD_Table = 8;
        HxDataManager.Tables = new Array<object>(new object[]{"sh_text", "sh_hero", "sh_item", "sh_point", "sh_menu", "sh_opentask", "sh_mainprompt", "sh_task", "sh_guide", "sh_levelgift", "sh_skill", "sh_title"});
    }

    public static void __hx_ctor(HxDataManager __temp_me1)
    {
        // tables is keyed by table name, and each field holds that table's rows as DataReady
        // received them.
        __temp_me1.tables = new haxe.lang.DynamicObject();
    }

    /// <summary>
    /// Lazily creates the one shared instance; root is not set here, so the owner assigns it before
    /// the first load.
    /// </summary>
    public static HxDataManager instance()
    {
        if ((HxDataManager.m_instance == null))
        {
            HxDataManager.m_instance = new HxDataManager();
        }

        return HxDataManager.m_instance;
    }

    public static HxDataManager m_instance;

    public static int LOAD_HEROSAMPLE_ID;

    public static int LOAD_RewardByIds;

    public static int LOAD_StageCharter_ID;

    public static int LOAD_MapPosData;

    public static int LOAD_Enemy_ID;

    public static int LOAD_EnemyGroup_ID;

    public static int LOAD_Skill_ID;

    public static int LOAD_Table;

    public static Array<object> Tables;

    public object root;

    public object tables;

    public virtual void init()
    {
        // Queues one full-table load per name with no key or ids. The tag {Mark, Id, Table} comes
        // back as EventThingsName, and DataReady uses its Table field to know where to store the
        // rows.
        for (int i = 0; i < HxDataManager.Tables.length; i++)
        {
            object evt = new haxe.lang.DynamicObject();
            global::Reflect.setField(evt, "Mark", "HxDataManager");
            global::Reflect.setField(evt, "Id", HxDataManager.LOAD_Table);
            global::Reflect.setField(evt, "Table", HxDataManager.Tables[i]);
            this.load(evt, global::haxe.lang.Runtime.toString(HxDataManager.Tables[i]), null, null);
        }
    }

    public virtual void DataReady(object _v)
    {
        // Stores the answer's rows (EventParam) under the Table name from the echoed tag; a second
        // answer for the same table replaces the first.
        object evt = global::Reflect.field(_v, "EventThingsName");
        global::Reflect.setField(this.tables, global::haxe.lang.Runtime.toString(global::Reflect.field(evt, "Table")), global::Reflect.field(_v, "EventParam"));
    }

    // SELECT * FROM `table` [WHERE `key`='id' OR ...]
    public virtual void load(object evt, string table, string key, global::Array ids)
    {
        // Example: load(evt, "sh_hero", "id", [3, 7]) builds SELECT * FROM `sh_hero` WHERE
        // `id`='3' OR `id`='7'; with ids null the query takes the whole table.
        string sql = ("SELECT * FROM `" + table) + "`";
        if (( ids != null ))
        {
            global::Array<object> conds = new global::Array<object>();
            for (int i = 0; i < ids.length; i++)
            {
                conds.push(((("`" + key) + "`='") + global::Std.@string(ids[i])) + "'");
            }

            sql = (sql + " WHERE ") + conds.@join(" OR ");
        }

        // The envelope carries evt unchanged as EventThingsName and the SQL text as EventParam, so
        // the rows can be sent back to the asker with its tag.
        object data = new haxe.lang.DynamicObject();
        global::Reflect.setField(data, "EventType", "data");
        global::Reflect.setField(data, "EventNode", "Data");
        global::Reflect.setField(data, "EventFrom", "HxDataManager");
        global::Reflect.setField(data, "EventThingsName", evt);
        global::Reflect.setField(data, "EventParam", sql);
        global::haxe.lang.Runtime.callField(this.root, "data_out", 1, new global::Array<object>(new object[]{data}));
    }

    public virtual object getRow(string table, string key, object id)
    {
        // Linear scan that returns the first match or null. Both sides go through Std.string, so
        // an int id such as getMenuSO's 5 matches a row whose key holds 5 or "5".
        global::Array rows = ((global::Array) (global::Reflect.field(this.tables, table)) );
        for (int i = 0; i < rows.length; i++)
        {
            if (( global::Std.@string(global::Reflect.field(rows[i], key)) == global::Std.@string(id) ))
            {
                return rows[i];
            }
        }

        return null;
    }

    public virtual void loadHeroByIds(object evt, global::Array ids, haxe.lang.Null<bool> isSample)
    {
        this.load(evt, "sh_hero", "id", ids);
    }

    public virtual void loadRewardsByIds(object evt, global::Array ids)
    {
        this.load(evt, "sh_reward", "id", ids);
    }

    public virtual void loadStageByareaId(object evt, object areaId)
    {
        // areaId is wrapped in a one-item array, so the query matches rows of that area by the
        // areaId column, not by id.
        this.load(evt, "sh_stage", "areaId", new global::Array<object>(new object[]{areaId}));
    }

    public virtual void loadEnemyById(object evt, global::Array ids)
    {
        this.load(evt, "sh_enemy", "id", ids);
    }

    public virtual void loadEnemyGroupById(object evt, string id)
    {
        this.load(evt, "sh_enemygroup", "id", new global::Array<object>(new object[]{id}));
    }

    public virtual void loadSkillByIds(object evt, global::Array ids)
    {
        this.load(evt, "sh_skill", "id", ids);
    }

    // The goods of those ids (each an {id}).
    public virtual void loadGoodByIds(object evt, global::Array ids, haxe.lang.Null<bool> isSample)
    {
        global::Array<object> goodIds = new global::Array<object>();
        for (int i = 0; i < ids.length; i++)
        {
            // Pulls the plain id out of each object so that load gets values it can put into the
            // WHERE clause.
            goodIds.push(global::Reflect.field(ids[i], "id"));
        }

        this.load(evt, "sh_item", "id", goodIds);
    }

    public virtual void loadDrugByIds(object evt, global::Array ids)
    {
        this.load(evt, "sh_drug", "id", ids);
    }

    public virtual void loadTrusteeshipByIds(object evt, global::Array ids)
    {
        this.load(evt, "sh_trusteeship", "id", ids);
    }

    public virtual object getHeroSO(string id)
    {
        return this.getRow("sh_hero", "id", id);
    }

    public virtual object getItemSO(string id)
    {
        return this.getRow("sh_item", "id", id);
    }

    public virtual object getPointSO(string id)
    {
        return this.getRow("sh_point", "id", id);
    }

    public virtual object getMenuSO(int id)
    {
        return this.getRow("sh_menu", "id", id);
    }

    public virtual object getTaskSO(string id)
    {
        return this.getRow("sh_task", "id", id);
    }

    public virtual object getGuideSO()
    {
        // Returns the whole cached table (its rows), not a single row.
        return global::Reflect.field(this.tables, "sh_guide");
    }

    public virtual object getOpenTaskSO()
    {
        return global::Reflect.field(this.tables, "sh_opentask");
    }

    // The main prompt of a task, or null when the task has none.
    public virtual object getMainPromtByTaskId(string taskId)
    {
        return global::Reflect.field(this.getRow("sh_mainprompt", "taskId", taskId), "prompt");
    }
}
