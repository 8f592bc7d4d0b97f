using System;
using haxe.lang;

// The battle scene of a gate (副本): entering the gate and difficulty that HxTollgateManager holds sets the
// scene's info and has the scene (MainTaskScence) made anew.
public class HxDuplicate : haxe.lang.HxObject
{
    public HxDuplicate()
    {
        HxDuplicate.__hx_ctor(this);
    }

    public HxDuplicate(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxDuplicate __temp_me1)
    {
    }

    public static HxDuplicate instance()
    {
        if ((HxDuplicate.m_instance == null))
        {
            HxDuplicate.m_instance = new HxDuplicate();
        }

        return HxDuplicate.m_instance;
    }

    public static HxDuplicate m_instance;

    public object root;

    // {StageId, Difficulty}
    public object sceneInfo;

    public virtual void setSceneInfo()
    {
        this.sceneInfo = new haxe.lang.DynamicObject();
        global::Reflect.setField(this.sceneInfo, "StageId", HxTollgateManager.instance().getCurrentTollgate());
        global::Reflect.setField(this.sceneInfo, "Difficulty", HxTollgateManager.instance().currentDifficulty);
    }

    // The scene starts anew ("init"; the scene answers init_finish). (No caller passes __temp_type.)
    public virtual void data_init(haxe.lang.Null<int> __temp_type)
    {
        this.eventOut(this.sceneInfo, "init");
    }

    // The chapter's gates that the player has reached (sh_stage rows): the people of the scene, sent one by one.
    public global::Array peoples;

    public int peopleIndex;

    // The person clicked: {point, playerName, difficulty}, for HxEnemyManager once the prepare window is there.
    public object pointInfo;

    public virtual void event_in(object _v)
    {
        object thingsName = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(thingsName, "init_finish"))
        {
            HxTollgate gate = HxTollgateManager.instance().getTollgateByGateId(global::haxe.lang.Runtime.toString(global::Reflect.field(this.sceneInfo, "StageId")));
            object scence = new haxe.lang.DynamicObject();
            global::Reflect.setField(scence, "ScenceType", 1);
            global::Reflect.setField(scence, "ScencePicture", "scene_P" + global::Std.@string(gate.getAreaId()));
            global::Reflect.setField(scence, "ScenceName", gate.getName());
            this.eventOut(scence, "add_scence");
            HxDataManager.instance().loadStageByareaId(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{858745901}), new global::Array<object>(new object[]{"Duplicate"}), new global::Array<int>(new int[]{16379}), new global::Array<double>(new double[]{HxDataManager.LOAD_StageCharter_ID})), gate.getAreaId());
        }
        else if (global::haxe.lang.Runtime.eq(thingsName, "add_finish"))
        {
            this.addPeople();
        }
        else if (global::haxe.lang.Runtime.eq(thingsName, "people"))
        {
            this.pointInfo = new haxe.lang.DynamicObject();
            global::Reflect.setField(this.pointInfo, "point", global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
            global::Reflect.setField(this.pointInfo, "playerName", "");
            global::Reflect.setField(this.pointInfo, "difficulty", global::Reflect.field(this.sceneInfo, "Difficulty"));
            HxTollgate gate = HxTollgateManager.instance().getTollgateByGateId(global::haxe.lang.Runtime.toString(global::Reflect.field(this.pointInfo, "point")));
            if (( ( gate != null ) && ( gate.getPassStatus() < HxTollgateType.LEVEL_PASS ) ))
            {
                HxSenceDialogue.instance().open(gate.stageId, this);
            }
            else
            {
                this.DialogueDone();
            }
        }
        else if (( global::haxe.lang.Runtime.eq(thingsName, "battle_finish") && HxFighter.instance().win && ( HxAgainstInfo.instance().fightNode == "Battle_Array_Before_Battle_Prepare" ) ))
        {
            this.passGate();
        }
    }

    // The gate's fight won: the gate is passed at its difficulty, the next gate is reached and the scene shows them.
    public virtual void passGate()
    {
        HxTollgateManager manager = HxTollgateManager.instance();
        HxTollgate gate = manager.getTollgateByGateId(global::Std.@string(global::Reflect.field(this.pointInfo, "point")));
        gate.passStatus = global::System.Math.Max(gate.passStatus, ( HxTollgateType.getLevelByServer(global::Std.@string(global::Reflect.field(this.pointInfo, "difficulty"))) + 1 ));
        string next = ( "guanqia:" + global::Std.@string(( gate.index() + 1 )) );
        if (( ( manager.getTollgateByGateId(next) == null ) && ( HxDataManager.instance().getPointSO(next) != null ) ))
        {
            global::Reflect.setField(manager.tollgates, next, new HxTollgate(next, HxTollgateType.LEVEL_NORMAL));
        }

        manager.setCurrentTollgate(( "guanqia:" + global::Std.@string(manager.getMaxTollgateIndex()) ), default(haxe.lang.Null<bool>));
        this.setSceneInfo();
        this.data_init(default(haxe.lang.Null<int>));
    }

    // A gate not passed yet has its scene dialogue first (HxSenceDialogue), then the prepare window opens.
    public virtual void DialogueDone()
    {
        HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BeforeBattlePrepare) )})), default(haxe.lang.Null<bool>));
    }

    // The prepare window is there: the enemies of the point (HxEnemyManager -> HxAgainstInfo, its Init and Show).
    public virtual void UICreated(object Mark)
    {
        HxEnemyManager.instance().getPoint(1, this.pointInfo);
    }

    // The chapter's gates (sh_stage by areaId); those reached stand in the scene.
    public virtual void DataReady(object _v)
    {
        global::Array rows = ((global::Array) (global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
        this.peoples = new global::Array<object>(new object[]{});
        for (int i = 0; i < rows.length; i++)
        {
            if (( HxTollgateManager.instance().getTollgateByGateId(global::haxe.lang.Runtime.toString(global::Reflect.field(rows[i], "id"))) != null ))
            {
                global::haxe.lang.Runtime.callField(this.peoples, "push", 1247875546, new global::Array<object>(new object[]{rows[i]}));
            }
        }

        this.peopleIndex = 0;
        this.addPeople();
    }

    // The next person; the scene answers add_finish when it stands. A gate not passed yet is new (its circle effect).
    public virtual void addPeople()
    {
        if (( this.peopleIndex < this.peoples.length ))
        {
            object row = this.peoples[this.peopleIndex++];
            HxTollgate gate = HxTollgateManager.instance().getTollgateByGateId(global::haxe.lang.Runtime.toString(global::Reflect.field(row, "id")));
            object people = new haxe.lang.DynamicObject();
            global::Reflect.setField(people, "Name", global::Reflect.field(row, "name"));
            global::Reflect.setField(people, "AniName", global::Reflect.field(row, "aniName"));
            global::Reflect.setField(people, "LocationX", global::Reflect.field(row, "posX"));
            global::Reflect.setField(people, "LocationY", global::Reflect.field(row, "posY"));
            global::Reflect.setField(people, "LocationZ", global::Reflect.field(row, "posZ"));
            global::Reflect.setField(people, "Rotation", global::Reflect.field(row, "rotation"));
            global::Reflect.setField(people, "PointId", gate.stageId);
            global::Reflect.setField(people, "IsNewly", gate.getPassStatus() < HxTollgateType.LEVEL_PASS);
            this.eventOut(people, "add_people_to_scence");
        }
    }

    public virtual void eventOut(object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxDuplicate") ), ((object) ("MainTaskScence") ), ((object) ("click") ), param, ((object) (thingsName) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
