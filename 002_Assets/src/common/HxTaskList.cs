using System;
using haxe.lang;

// The player's tasks: the main scene's mission list (trunk and branch tasks) and the daily missions. The
// game server keeps them (TASK_LIST, answered with {tasks: [{id, state}], daily: [{id, state, current, total}]},
// the same after TASK_FINISH and TASK_DAILY_COMPLETE); their names, texts and rewards are in the task
// table (sh_task). HxMission shows them: the mission list, the daily window and the task reward page.
public class HxTaskList : haxe.lang.HxObject
{
    public HxTaskList()
    {
        HxTaskList.__hx_ctor(this);
    }

    public HxTaskList(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTaskList __temp_me1)
    {
    }

    public static HxTaskList instance()
    {
        if ((HxTaskList.m_instance == null))
        {
            HxTaskList.m_instance = new HxTaskList();
            HxTaskList.m_instance.init();
        }

        return HxTaskList.m_instance;
    }

    public static HxTaskList m_instance;

    public HxMission mission;

    // The mission list's tasks: {Id, State (IN_PROGRESS / COMPLETE), Type (TRUNK / BRANCH), TaskName, Content}.
    public Array<object> tasks;

    // The daily window's tasks: {id, taskName, contents, point, state}.
    public Array<object> daily;

    // The daily task selected in the daily window.
    public int currDaily;

    // The task whose reward was asked for.
    public string finishId;

    public virtual void init()
    {
        this.tasks = new Array<object>(new object[]{});
        this.daily = new Array<object>(new object[]{});
        this.currDaily = 0;
    }

    // Asks the game server for the player's tasks (answer: DgetTaskList).
    public virtual void getTaskList()
    {
        HxMessage msg = new HxMessage();
        msg.code = HxMessageCode.TASK_LIST;
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }

    // The player's tasks from the server: the mission list shows them; a new trunk task shows its prompt.
    public virtual void DgetTaskList(object _v)
    {
        object content = global::Reflect.field(_v, "content");
        Array list = ((Array) (global::Reflect.field(content, "tasks")) );
        this.tasks = new Array<object>(new object[]{});
        for (int i = 0; i < list.length; i++)
        {
            object row = HxDataManager.instance().getTaskSO(global::Std.@string(global::Reflect.field(list[i], "id")));
            object task = new haxe.lang.DynamicObject();
            global::Reflect.setField(task, "Id", global::Reflect.field(list[i], "id"));
            global::Reflect.setField(task, "State", global::Reflect.field(list[i], "state"));
            global::Reflect.setField(task, "Type", global::Reflect.field(row, "type"));
            global::Reflect.setField(task, "TaskName", global::Reflect.field(row, "name"));
            global::Reflect.setField(task, "Content", global::Reflect.field(row, "content"));
            this.tasks.push(task);
        }

        list = ((Array) (global::Reflect.field(content, "daily")) );
        this.daily = new Array<object>(new object[]{});
        bool rewardWaits = false;
        for (int i = 0; i < list.length; i++)
        {
            object row = HxDataManager.instance().getTaskSO(global::Std.@string(global::Reflect.field(list[i], "id")));
            object task = new haxe.lang.DynamicObject();
            global::Reflect.setField(task, "id", global::Reflect.field(list[i], "id"));
            global::Reflect.setField(task, "taskName", global::Reflect.field(row, "name"));
            global::Reflect.setField(task, "contents", "<s:0.042><c:ffffff>" + global::Std.@string(global::Reflect.field(row, "content")) + "<c:00ff00>(" + global::Std.@string(global::Reflect.field(list[i], "current")) + "/" + global::Std.@string(global::Reflect.field(list[i], "total")) + ")");
            global::Reflect.setField(task, "point", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(row, "point"))));
            global::Reflect.setField(task, "state", global::Reflect.field(list[i], "state"));
            this.daily.push(task);
            rewardWaits = ( rewardWaits || global::haxe.lang.Runtime.eq(global::Reflect.field(list[i], "state"), "COMPLETE") );
        }

        // news: a daily reward waits to be taken
        HxMainMenu.instance().MenuButtonFlash(HxWinIds.WIN_Daily, rewardWaits);

        object onTask = this.getOnTask();
        if (( ( onTask != null ) && ! (global::haxe.lang.Runtime.eq(global::Reflect.field(onTask, "Id"), HxMainPromptBean.instance().taskId)) ))
        {
            HxMainPromptBean.instance().checkPormotByTaskId(global::Std.@string(global::Reflect.field(onTask, "Id")));
        }

        this.mission.missionOut(new haxe.lang.Null<int>(2, true), this.tasks);
    }

    // The trunk task the player is on, or null.
    public virtual object getOnTask()
    {
        for (int i = 0; i < this.tasks.length; i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.tasks[i], "Type"), "TRUNK"))
            {
                return this.tasks[i];
            }
        }

        return null;
    }

    public virtual string getTaskIdByIndex(int index)
    {
        return global::Std.@string(global::Reflect.field(this.tasks[index], "Id"));
    }

    // The mission list's link: opens the window where the task is done (the task's link is a menu's EventFrom).
    public virtual void taskJump(int index)
    {
        object row = HxDataManager.instance().getTaskSO(this.getTaskIdByIndex(index));
        object ev = new haxe.lang.DynamicObject();
        global::Reflect.setField(ev, "EventType", "click");
        global::Reflect.setField(ev, "EventNode", "Menu");
        global::Reflect.setField(ev, "EventFrom", global::Reflect.field(row, "link"));
        global::Reflect.setField(ev, "EventThingsName", "Show");
        global::Reflect.setField(ev, "EventParam", null);
        HxMainMenu.instance().event_in(ev);
    }

    // Asks the game server for a finished task's reward (answer: DfinishTask).
    public virtual void finishTask(string id)
    {
        this.finishId = id;
        HxMessageManager.send(HxMessageCode.TASK_FINISH, ( "{\"taskId\":\"" + id ) + "\"}");
    }

    // The reward is given: its tip; the daily window or the mission list shows the tasks left; an
    // equipment reward ({reward: {id, num, strengthLevel}}) opens the task reward page.
    public virtual void DfinishTask(object _v)
    {
        object row = HxDataManager.instance().getTaskSO(this.finishId);
        bool isDaily = global::haxe.lang.Runtime.eq(global::Reflect.field(row, "type"), "DAILY");
        if ( ! (isDaily) )
        {
            HxMainPromptBean.instance().deleteCenterPormot(this.finishId);
        }

        if (global::Reflect.hasField(global::Reflect.field(_v, "content"), "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(global::Reflect.field(_v, "content"), "purse"));
        }

        this.DgetTaskList(_v);
        HxRoleUser.instance().refreshLevel(global::Reflect.field(_v, "content"));
        HxMessageManager.Notice(HxTEXT.OneString(2104) + global::Std.@string(global::Reflect.field(row, "reward")), null);
        object reward = global::Reflect.field(global::Reflect.field(_v, "content"), "reward");
        if (global::haxe.lang.Runtime.eq(global::Reflect.field(row, "type"), "TRUNK"))
        {
            HxMainMenu.instance().checkNewMenu();
        }

        if (isDaily)
        {
            this.mission.dailyMissionOut(new haxe.lang.Null<int>(HxMission.GAIN_REWARD, true), this.daily);
        }
        else if (( reward != null ))
        {
            object item = HxDataManager.instance().getItemSO(global::Std.@string(global::Reflect.field(reward, "id")));
            object page = new haxe.lang.DynamicObject();
            global::Reflect.setField(page, "Title", "<s:0.05><c:ffffff>" + global::Std.@string(global::Reflect.field(item, "name")));
            global::Reflect.setField(page, "Num", global::Reflect.field(reward, "num"));
            global::Reflect.setField(page, "StrengthLevel", global::Reflect.field(reward, "strengthLevel"));
            global::Reflect.setField(page, "Id", global::Reflect.field(reward, "id"));
            global::Reflect.setField(page, "Map", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(item, "goodPoint"))));
            this.mission.TaskRewardOpen(page);
        }
    }

    public virtual Array initDailyMission()
    {
        return this.daily;
    }

    // The selected daily task's name, description and reward.
    public virtual void selectDailyMission(int index)
    {
        this.currDaily = index;
        object row = HxDataManager.instance().getTaskSO(global::Std.@string(global::Reflect.field(this.daily[index], "id")));
        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "taskName", global::Reflect.field(row, "name"));
        global::Reflect.setField(info, "desc", "<s:0.042><c:ffffff>" + global::Std.@string(global::Reflect.field(row, "desc")));
        global::Reflect.setField(info, "reward", "<s:0.042><c:ffffff>" + global::Std.@string(global::Reflect.field(row, "reward")));
        global::Reflect.setField(info, "point", global::Reflect.field(this.daily[index], "point"));
        this.mission.dailyMissionOut(new haxe.lang.Null<int>(HxMission.DAILY_SELECT, true), info);
    }

    // The quick-complete tip of a daily task ({index, id, name}): what it costs in gold.
    public virtual object getCompleteDailyTips(object param)
    {
        object row = HxDataManager.instance().getTaskSO(global::Std.@string(global::Reflect.field(param, "id")));
        object tips = new haxe.lang.DynamicObject();
        global::Reflect.setField(tips, "tips", ( ( HxTEXT.OneString(2101) + global::Std.@string(global::Reflect.field(row, "gold")) ) + HxTEXT.OneString(2102) ) + global::Std.@string(global::Reflect.field(param, "name")));
        global::Reflect.setField(tips, "index", global::Reflect.field(param, "index"));
        global::Reflect.setField(tips, "id", global::Reflect.field(param, "id"));
        return tips;
    }

    // Completes a daily task for gold (answer: DcompleteDaily), if the player has the gold.
    public virtual void completeDailyByGold(string id)
    {
        object row = HxDataManager.instance().getTaskSO(id);
        if (( HxRoleUser.instance().getgold() < global::haxe.lang.Runtime.toInt(global::Reflect.field(row, "gold")) ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(2103), null);
            return ;
        }

        HxMessageManager.send(HxMessageCode.TASK_DAILY_COMPLETE, ( "{\"taskId\":\"" + id ) + "\"}");
    }

    // The daily task is complete ({gold: the gold left, tasks, daily}): the daily window shows it.
    public virtual void DcompleteDaily(object _v)
    {
        HxRoleUser.instance().refreshPurse(global::Reflect.field(_v, "content"));
        this.DgetTaskList(_v);
        this.mission.dailyMissionOut(new haxe.lang.Null<int>(7, true), this.daily);
    }
}
