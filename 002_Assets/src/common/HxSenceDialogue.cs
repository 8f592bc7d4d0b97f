using System;
using haxe.lang;

// The scene dialogue (SenceDialogue window): a gate's lines (sh_dialogue by stageId, in order), each a speaker on
// the left or the right (Type). The screen's Skip shows the next line; after the last the speaker's side hides and
// the screen answers Done, which hands on to the class that asked (its DialogueDone).
public class HxSenceDialogue : haxe.lang.HxObject
{
    public HxSenceDialogue()
    {
        HxSenceDialogue.__hx_ctor(this);
    }

    public HxSenceDialogue(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSenceDialogue __temp_me1)
    {
    }

    public static HxSenceDialogue instance()
    {
        if ((HxSenceDialogue.m_instance == null))
        {
            HxSenceDialogue.m_instance = new HxSenceDialogue();
        }

        return HxSenceDialogue.m_instance;
    }

    public static HxSenceDialogue m_instance;

    public object root;

    public object own;

    public global::Array lines;

    public int index;

    // The stage's lines; with none the asker goes on at once.
    public virtual void open(string stageId, object own)
    {
        this.own = own;
        HxDataManager.instance().load(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{858745901}), new global::Array<object>(new object[]{"SenceDialogue"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{})), "sh_dialogue", "stageId", new global::Array<object>(new object[]{stageId}));
    }

    public virtual void DataReady(object _v)
    {
        this.lines = ((global::Array) (global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
        this.index = 0;
        if (( this.lines.length == 0 ))
        {
            global::haxe.lang.Runtime.callField(this.own, "DialogueDone", 1353056730, new global::Array<object>(new object[]{}));
            return ;
        }

        HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_SenceDialogue) )})), default(haxe.lang.Null<bool>));
    }

    // The screen keeps the click layer to give back when it closes, then the first line.
    public virtual void UICreated(object Mark)
    {
        this.eventOut(null, "GetLayer");
        this.say();
    }

    // {Type: Left/Right, Name, Des, HeadPoint: {Page, X, Y, W, H} or none}, then that side shows.
    public virtual void say()
    {
        object row = this.lines[this.index];
        string headPoint = global::haxe.lang.Runtime.toString(global::Reflect.field(row, "headPoint"));
        object line = new haxe.lang.DynamicObject();
        global::Reflect.setField(line, "Type", global::Reflect.field(row, "type"));
        global::Reflect.setField(line, "Name", global::Reflect.field(row, "name"));
        global::Reflect.setField(line, "Des", global::Reflect.field(row, "des"));
        global::Reflect.setField(line, "HeadPoint", ( string.IsNullOrEmpty(headPoint) ? null : global::haxe.Json.parse(headPoint) ));
        this.eventOut(line, "Init");
        this.eventOut(global::Reflect.field(row, "type"), "show");
    }

    public virtual void event_in(object _v)
    {
        object thingsName = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(thingsName, "Skip"))
        {
            if (( ++this.index < this.lines.length ))
            {
                this.say();
            }
            else
            {
                this.eventOut(global::Reflect.field(this.lines[this.lines.length - 1], "type"), "Hide");
            }
        }
        else if (global::haxe.lang.Runtime.eq(thingsName, "Done"))
        {
            global::haxe.lang.Runtime.callField(this.own, "DialogueDone", 1353056730, new global::Array<object>(new object[]{}));
        }
    }

    public virtual void eventOut(object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSenceDialogueAccept") ), ((object) ("SenceDialogue") ), ((object) ("click") ), param, ((object) (thingsName) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
