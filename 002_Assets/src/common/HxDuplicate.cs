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
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxDuplicate") ), ((object) ("MainTaskScence") ), ((object) ("click") ), this.sceneInfo, ((object) ("init") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
