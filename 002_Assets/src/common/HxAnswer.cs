using System;
using haxe.lang;

// The answer activity: joining it from the activity list (Join of activity 28) opens window 28, whose question
// the game server gives (2801, content: {question, answers: the four choices, time: the seconds to answer}); the choice
// picked is answered (2802, {choice}; the time running out answers 0), and the answer's content {right, answer: the right
// choice, purse} shows the result as a tip and brings the next question (as 2801's) or, without one, closes the window.
public class HxAnswer : haxe.lang.HxObject
{
    public HxAnswer()
    {
        HxAnswer.__hx_ctor(this);
    }

    public HxAnswer(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxAnswer __temp_me1)
    {
    }

    public static HxAnswer instance()
    {
        if ((HxAnswer.m_instance == null))
        {
            HxAnswer.m_instance = new HxAnswer();
        }

        return HxAnswer.m_instance;
    }

    public static HxAnswer m_instance;

    public object root;

    // The choices of the question shown.
    public global::Array answers;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Answer) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.send(HxMessageCode.D_ANSWER_QUESTION, "");
    }

    // The window's events (EventFrom UIAnswer): Answer (the choice, 1 to 4), TimeOut, Hide.
    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Answer"))
        {
            this.send(HxMessageCode.U_ANSWER, ",\"choice\":" + global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)));
        }
        else if (global::haxe.lang.Runtime.eq(name, "TimeOut"))
        {
            this.send(HxMessageCode.U_ANSWER, ",\"choice\":0");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxAnswerShowClose", "Hide", null);
        }
    }

    public virtual void send(string code, string data)
    {
        HxMessageManager.send(code, ( ( "{\"playerId\":\"" + HxRoleUser.instance().userId ) + "\"" ) + data + "}");
    }

    // The answer of 2801 or 2802: the result of the choice answered (2802), then the question in the window, or the window closed.
    public virtual void D_Question(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (( global::Reflect.field(content, "right") != null ))
        {
            bool right = global::haxe.lang.Runtime.toBool(global::Reflect.field(content, "right"));
            string answer = global::Std.@string(this.answers[( global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "answer")) - 1 )]);
            HxMessageManager.Notice(HxTEXT.OneString(( (right) ? (2801) : (2802) )).Replace("$X$", answer), null);
            if (( global::Reflect.field(content, "purse") != null ))
            {
                HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
            }
        }

        if (( global::Reflect.field(content, "question") == null ))
        {
            this.eventOut("HxAnswerShowClose", "Hide", null);
            return ;
        }

        this.answers = ((global::Array) (global::Reflect.field(content, "answers")) );
        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Question", global::Reflect.field(content, "question"));
        global::Reflect.setField(init, "Answers", this.answers);
        global::Reflect.setField(init, "Time", ( global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "time")) * 1000 ));
        this.eventOut("HxAnswerInfo", "Init", init);
        this.eventOut("HxAnswerShowClose", "Show", null);
    }

    public virtual void eventOut(string from, string name, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Answer", "click", param, name}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
