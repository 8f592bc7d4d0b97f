/*
 * Drives the main game menu. It works out which menu entries are unlocked from task-progress
 * config, keeps count of timed drug and prop buffs, and turns incoming UI events into opened
 * panels or outgoing events. ConfigValue rows pair a trunk-task id ending in ':N' with a JSON list
 * of 'name,number' menu keys. CheckOpen, checkMenuInit and checkNewMenu compare N with the number
 * in the current task's Id. Buff data goes out through addDrugBuff or DPropsBuff as data-manager
 * loads tagged with the Mark values DataReady switches on; DataReady then fills parallel object
 * and countdown arrays, which TimeRunning counts down and ShowBuff sends out. Every outgoing
 * message passes through root's event_out, and init must create the working arrays before the
 * other instance methods touch them.
 */
using haxe.lang;

/// <summary>
/// One shared instance is reached through instance(). The feature switches are mostly static, so
/// they keep their values across any instance, while the buff lists, menu queues and the readiness
/// counter belong to the instance.
/// </summary>
public class HxMainMenu : haxe.lang.HxObject {
    /// <summary>
    /// Menu keys in 'name,number' form, compared as whole strings with the entries of ConfigValue
    /// content lists. checkMenuInit and checkNewMenu pass the part after the comma to getMenuSO, so
    /// TYPE_GEM 'gem,32' resolves through getMenuSO(32).
    /// </summary>
    public static string TYPE_BAG;
    public static string TYPE_USER;
    public static string TYPE_FORCE;
    public static string TYPE_FIRE;
    public static string TYPE_LINEUP;
    public static string TYPE_TATTOO;
    public static string TYPE_MAP;
    public static string TYPE_RANK;
    public static string TYPE_LEGEND;
    public static string TYPE_HANGUP;
    public static string TYPE_ACTIVITY;
    public static string TYPE_MALL;
    public static string TYPE_EVERYDAY;
    public static string TYPE_HAPPYFOREST;
    public static string TYPE_MONEYTREE;
    public static string TYPE_MOPUP;
    public static string TYPE_GANG;
    public static string TYPE_GIFT;
    public static string TYPE_ZAIXIAN_GIFT;
    public static string TYPE_GEM;
    public static string TYPE_BUY_HERO;
    public static string TYPE_SUPPRESS;
    public static string TYPE_CHICKEN;
    public static string TYPE_ZODIAC;
    public static string TYPE_SOUL;
    public static string TYPE_MAZE;
    /// <summary>
    /// Static feature switches that event_in reads before opening a panel. init turns every one of
    /// them on, and setButtonStatus replaces them with the values in a server status object.
    /// </summary>
    public static bool heroOpen;
    public static bool loyOpen;
    public static bool lineupOpen;
    public static bool industryOpen;
    public static bool rankOpen;
    public static bool backpackOpen;
    public static bool strengthOpen;
    /// <summary>
    /// Filled from the 'hook' key in setButtonStatus, not from a key with its own name.
    /// </summary>
    public static bool hangupOpen;
    public static bool gangOpen;
    public static bool rankingOpen;
    public static bool tattooOpen;
    public static bool battleOpen;
    public static bool sweepOpen;
    public static bool slaveOpen;
    public static bool taskdailyOpen;
    public static bool taskloopOpen;
    public static bool activityOpen;
    public static bool mammonOpen;
    public static bool storeOpen;
    public static bool gemOpen;
    public static bool guessnumOpen;
    public static bool suppressOpen;
    public static bool signinOpen;
    public static bool opengiftOpen;
    public static bool onlinegiftOpen;
    public static bool tuanOpen;
    public static bool drugsoulOpen;
    public static bool drugheartOpen;
    public static bool knightOpen;
    public static bool gembuffOpen;
    public static bool escortOpen;
    public static bool mazeOpen;
    public static bool soulOpen;
    /// <summary>
    /// Filled from the 'powerful' key in setButtonStatus. No branch of event_in reads it.
    /// </summary>
    public static bool failureOpen;
    /// <summary>
    /// Created lazily by instance(). instance() does not run init, so the arrays stay null until
    /// init is called on it.
    /// </summary>
    public static HxMainMenu m_instance;
    /// <summary>
    /// Open-task config rows, null until DataReady(null) loads them. Each row is read for id (a
    /// task id ending in ':N'), content (a JSON list of menu keys), tips and des. CheckOpenTask
    /// checks for null, but checkMenuInit and checkNewMenu read its length directly and so expect
    /// it to be loaded.
    /// </summary>
    public static Array ConfigValue;
    /// <summary>
    /// Drug records from the DrugBuff load (its EventParam), searched by id in getDrugBuff. They
    /// are replaced as a whole on each such load, and init does not create this list.
    /// </summary>
    public Array BuffArr;
    /// <summary>
    /// Prop buff records from the latest DPropsBuff. The PropBuff branch of DataReady reads each
    /// entry's lefttime from here, so DPropsBuff has to have stored them first.
    /// </summary>
    public Array PropArr;
    /// <summary>
    /// Remaining times for prop buffs, at the same index as ObjPropArr. TimeRunning splices both
    /// lists together so the pairing holds.
    /// </summary>
    public Array TimePropArr;
    /// <summary>
    /// Display objects (SampleId, Desc, Point and a name value) for prop buffs. Prop entries come
    /// first in ShowBuff's output and in the click index that event_in decodes.
    /// </summary>
    public Array ObjPropArr;
    /// <summary>
    /// Remaining durations for drug buffs, at the same index as ObjArr. Each value is counted down
    /// by TimeRunning and removed when it is no longer above zero.
    /// </summary>
    public Array TimeArr;
    /// <summary>
    /// Display objects (SampleId, Desc, Point and a name value) for drug buffs. TimeRunning reads
    /// SampleId from the removed entry to report which drug expired.
    /// </summary>
    public Array ObjArr;
    /// <summary>
    /// Extra menu entries queued by pushMenu. checkMenuInit places them after the optional match
    /// entry and then empties the list.
    /// </summary>
    public Array open;
    /// <summary>
    /// Readiness counter raised by pushMenu. At 4 or more, the menu is built and button flashes are
    /// sent at once instead of being queued.
    /// </summary>
    public int mark;
    /// <summary>
    /// Drug buff collection from the server, sorted by sampleId in addDrugBuff. Each entry's
    /// sampleId and duration feed ObjArr and TimeArr at the same position.
    /// </summary>
    public Array BuffDrug;
    /// <summary>
    /// Flash payloads that MenuButtonFlash holds back while mark is below 4. flashButton sends them
    /// and clears the list.
    /// </summary>
    public Array flashArr;
    /// <summary>
    /// Menu records from getMenuSO, sent to the menu UI through mainMenuOut 1 (full menu) or 2
    /// (new-feature window).
    /// </summary>
    public Array openArr;
    /// <summary>
    /// Switches kept on the instance rather than static. init and setButtonStatus set them, and
    /// event_in reads them through this.
    /// </summary>
    public bool callgeneralOpen;
    public bool ghostspaceOpen;
    public bool magicalOpen;
    public bool matchOpen;
    /// <summary>
    /// Receiver of every outgoing event. It is called dynamically as root.event_out(evt), so it has
    /// to be set before any *Out method, chargeButton, LevelUp or cameraCloseOrOpen runs.
    /// </summary>
    public object root;
    /// <summary>
    /// Runs the empty __hx_ctor. None of the arrays or switches are set until init is called.
    /// </summary>
    public HxMainMenu() {
        HxMainMenu.__hx_ctor(this);
    }
    
    /// <summary>
    /// Bypass constructor used by __hx_createEmpty. It skips __hx_ctor entirely.
    /// </summary>
    public HxMainMenu(haxe.lang.EmptyObject empty) {
    }
    
    /// <summary>
    /// Fixes the menu key strings and leaves ConfigValue null. Until DataReady(null) runs,
    /// CheckOpen with type 0 finds no gate row and treats every key as open.
    /// </summary>
    static HxMainMenu() {
        TYPE_BAG = "bag,7";
        TYPE_USER = "user,2";
        TYPE_FORCE = "force,8";
        TYPE_FIRE = "fire,6";
        TYPE_LINEUP = "lineup,4";
        TYPE_TATTOO = "tattoo,14";
        TYPE_MAP = "map,21";
        TYPE_RANK = "rank,12";
        TYPE_LEGEND = "tips,3";
        TYPE_HANGUP = "hang,9";
        TYPE_ACTIVITY = "activity,29";
        TYPE_MALL = "mall,19";
        TYPE_EVERYDAY = "everyday,22";
        TYPE_HAPPYFOREST = "actionforest,5";
        TYPE_MONEYTREE = "moneytree,23";
        TYPE_MOPUP = "mopup,10";
        TYPE_GANG = "gang,11";
        TYPE_GIFT = "gift,17";
        TYPE_ZAIXIAN_GIFT = "zaixian_gift,44";
        TYPE_GEM = "gem,32";
        TYPE_BUY_HERO = "buy_hero,40";
        TYPE_SUPPRESS = "suppress,39";
        TYPE_CHICKEN = "chicken,38";
        TYPE_ZODIAC = "zodiac,34";
        TYPE_SOUL = "hero_soul,55";
        TYPE_MAZE = "maze,57";
        HxMainMenu.ConfigValue = null;
    }
    
    /// <summary>
    /// Holds no setup, so both constructors leave every field at its default.
    /// </summary>
    public static void __hx_ctor(HxMainMenu me) {
    }
    
    /// <summary>
    /// Creates the shared instance on the first call and returns that same object afterwards.
    /// </summary>
    public static HxMainMenu instance() {
        if ((HxMainMenu.m_instance == null)) {
            HxMainMenu.m_instance = new HxMainMenu();
        }
        return HxMainMenu.m_instance;
    }
    
    /// <summary>
    /// Returns [id, tips] for the first config row whose content list contains key. With the row id
    /// 'OPEN&amp;tasktrunk:1130' and content '["gem,32"]', the key 'gem,32' returns that id and the
    /// row's tips. Returns ['', ''] when ConfigValue is null or no row lists the key, and CheckOpen
    /// reads that as no gate.
    /// </summary>
    public static Array<object> CheckOpenTask(string key) {
        if ((HxMainMenu.ConfigValue != null)) {
            int _g = 0;
            int _g1 = ((int)(Runtime.getField_f(HxMainMenu.ConfigValue, "length", 520590566, true)));
            while ((_g < _g1)) {
                int i = _g++;
                // Each row's content is parsed from JSON again on every call. An index of -1 means
                // the key is not in this row, so the scan moves on to the next row.
                if ((HxArraySort.GetArrayIndex(((Array)(haxe.Json.parse(Runtime.toString(Runtime.getField(HxMainMenu.ConfigValue[i], "content", 427265337, true))))), key, null) != -1)) {
                    return new Array<object>(new object[]{Runtime.getField(HxMainMenu.ConfigValue[i], "id", 23515, true), Runtime.getField(HxMainMenu.ConfigValue[i], "tips", 1291636408, true)});
                }
            }
        }
        return new Array<object>(new object[]{"", ""});
    }
    
    /// <summary>
    /// Decides whether a feature gated by a trunk task is reachable. It picks a gate task id and a
    /// tip by type, then compares the number after ':' in that id with the number after ':' in the
    /// current task's Id. type defaults to 0 (look up key in the config) and showTips to true.
    /// Types 1 and 2 use fixed config rows found by id, and type 3 uses a fixed id with text 944.
    /// Any other type leaves the id empty and returns true.
    /// </summary>
    public static bool CheckOpen(string key, haxe.lang.Null<bool> showTips, haxe.lang.Null<int> type) {
        int openType = ( ! (type.hasValue) ) ? 0 : type.value;
        bool tips = ( ! (showTips.hasValue) ) ? true : showTips.value;
        string taskId = "";
        string tipText = "";
        if ((openType == 0)) {
            Array<object> task = HxMainMenu.CheckOpenTask(key);
            taskId = Runtime.toString(task[0]);
            tipText = Runtime.toString(task[1]);
        }
         else if ((openType == 1)) {
            taskId = "OPEN&tasktrunk:1130";
            // GetArrayIndex searches ConfigValue by each row's id field. ConfigValue has to be
            // loaded and hold this row for the tips read to find a row.
            int index = HxArraySort.GetArrayIndex(HxMainMenu.ConfigValue, taskId, "id");
            tipText = Runtime.toString(Runtime.getField(HxMainMenu.ConfigValue[index], "tips", 1291636408, true));
        }
         else if ((openType == 2)) {
            taskId = "OPEN&tasktrunk:1530";
            int index1 = HxArraySort.GetArrayIndex(HxMainMenu.ConfigValue, taskId, "id");
            tipText = Runtime.toString(Runtime.getField(HxMainMenu.ConfigValue[index1], "tips", 1291636408, true));
        }
         else if ((openType == 3)) {
            taskId = "tasktrunk:1410";
            tipText = HxTEXT.OneString(944);
        }
        ;
        // An empty gate id means no row gates this key, or the type is unknown, so the key counts
        // as open without asking the task list.
        if ((string.Equals(taskId, ""))) {
            return true;
        }
        ;
        // Current progress: the current task's Id is split on ':' and element 1 is parsed, so Id
        // 'tasktrunk:1410' gives 1410. The Id has to contain ':' followed by digits for .value to
        // hold a number.
        int lock_lv = Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(HxTaskList.instance().getOnTask(), "Id", 16379, true), "split", 24046298, new Array<object>(new object[]{":"})), "__get", 1915412854, new Array<object>(new object[]{1})))).value;
        // Open when the gate number is at or below current progress. Gate 1130 with lock_lv 1410
        // returns true, while gate 1530 with lock_lv 1410 falls through to the tip.
        if ((Std.parseInt(Runtime.toString(haxe.lang.StringExt.split(taskId, ":")[1])).value <= lock_lv)) {
            return true;
        }
        ;
        // The tip is shown only on the closed path, and only when showTips allows it.
        if (tips) {
            HxMessageManager.Notice(tipText, default(object));
        }
        ;
        return false;
    }
    
    /// <summary>
    /// Builds an instance through the bypass constructor, without running __hx_ctor.
    /// </summary>
    public static object __hx_createEmpty() {
        return new HxMainMenu(haxe.lang.EmptyObject.EMPTY);
    }
    
    /// <summary>
    /// Ignores arr and runs the normal constructor.
    /// </summary>
    public static object __hx_create(Array arr) {
        return new HxMainMenu();
    }
    
    /// <summary>
    /// Returns the PropArr entry whose id field equals id. DataReady's PropBuff branch uses it to
    /// read lefttime for each loaded prop.
    /// </summary>
    public virtual object getPropBuff(string id) {
        return this.PropArr[HxArraySort.GetArrayIndex(this.PropArr, ((object) (id) ), "id")];
    }
    /// <summary>
    /// Returns the BuffArr entry whose id field equals Id. DataReady matches each BuffDrug sampleId
    /// to a drug record this way.
    /// </summary>
    public virtual object getDrugBuff(string Id) {
        return this.BuffArr[HxArraySort.GetArrayIndex(this.BuffArr, ((object) (Id) ), "id")];
    }
    
    /// <summary>
    /// Handles the prop buff list reply. It stores content in PropArr, collects each entry's id and
    /// turns activity auto-join on when any entry's id equals 1. It then asks the data manager for
    /// the matching records, tagged with Mark 'PropBuff', the value that DataReady's second branch
    /// checks.
    /// </summary>
    public virtual void DPropsBuff(object _v) {
        this.PropArr = ((Array)(Runtime.getField(_v, "content", 427265337, true)));
        bool hasFrame = false;
        Array evtArr = new Array<object>(new object[]{});
        {
            int _g = 0;
            int _g1 = ((int)(Runtime.getField_f(this.PropArr, "length", 520590566, true)));
            while ((_g < _g1)) {
                int i = _g++;
                Runtime.callField(evtArr, "push", 1247875546, new Array<object>(new object[]{Runtime.getField(this.PropArr[i], "id", 23515, true)}));
                // Once hasFrame is set it stays true, so a single match anywhere in the list is
                // enough.
                if ((Runtime.eq(Runtime.getField(this.PropArr[i], "id", 23515, true), 1))) {
                    hasFrame = true;
                }
                ;
            }
        }
        // This also runs when PropArr is empty, and then it passes false.
        HxActivity.instance().setAutoJoin(hasFrame);
        // The one-field object carries 'PropBuff' under the same field key that DataReady reads as
        // EventThingsName.Mark. evtArr supplies the ids to load.
        HxDataManager.instance().loadTrusteeshipByIds(new haxe.lang.DynamicObject(new Array<int>(new int[]{ 858745901 }), new Array<object>(new object[]{ "PropBuff"}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  })), evtArr);
    }
    
    /// <summary>
    /// Asks the server for the prop buff list with D_PROPS_GET_BUFF. TimeRunning calls it again
    /// whenever a prop countdown runs out, so the whole list is refreshed rather than one entry
    /// being reported.
    /// </summary>
    public virtual void SendCodePropsInit() {
        HxMessage msg = new HxMessage();
        {
            msg.code = HxMessageCode.D_PROPS_GET_BUFF;
        }
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }
    
    /// <summary>
    /// Requests the drug buff list with U_DRUG_GET_BUFF and no payload.
    /// </summary>
    public virtual void SendCodeDrugBuffInit() {
        HxMessage msg = new HxMessage();
        {
            msg.code = HxMessageCode.U_DRUG_GET_BUFF;
        }
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }
    
    /// <summary>
    /// Reports one expired drug buff. The payload is built by string concatenation, so id 'A1'
    /// gives { "sampleId":"A1"}.
    /// </summary>
    public virtual void SendCodeTimeOut(string id) {
        HxMessage msg = new HxMessage();
        {
            msg.code = HxMessageCode.U_DRUG_DURATION_TIMEOUT;
            msg.serverData = ((string)(Runtime.concat(Runtime.concat("{ \"sampleId\":\"", ((object) (id) )), "\"}")));
        }
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }
    
    /// <summary>
    /// Initial drug buff reply. content.colls goes to addDrugBuff, which sorts it and requests the
    /// matching records.
    /// </summary>
    public virtual void DDrugBuffInit(object _v) {
        this.addDrugBuff(Runtime.getField(Runtime.getField(_v, "content", 427265337, true), "colls", 1247571655, true));
    }
    
    /// <summary>
    /// The timeout reply is handled exactly like the initial one. The returned colls replace
    /// BuffDrug, and the drug display is rebuilt once the reloads arrive.
    /// </summary>
    public virtual void DDrugTimeOut(object _v) {
        this.addDrugBuff(Runtime.getField(Runtime.getField(_v, "content", 427265337, true), "colls", 1247571655, true));
    }
    
    /// <summary>
    /// Counts both buff countdown lists down by _time. An entry that is no longer above zero is
    /// removed together with its display object. Drug expiries send SendCodeTimeOut with that
    /// object's SampleId, while prop expiries ask for the full prop list again.
    /// </summary>
    public virtual void TimeRunning(int _time) {
        // The release check runs before the countdown. If this call empties both lists, the timer
        // is released on the next call, where the loops below then do nothing.
        if ((Runtime.compare(((int)(Runtime.getField_f(this.TimeArr, "length", 520590566, true))), 0) <= 0 && Runtime.compare(((int)(Runtime.getField_f(this.TimePropArr, "length", 520590566, true))), 0) <= 0)) {
            HxTimer.Release(this);
        }
        ;
        {
            // Walks from the last index down, so splicing index i does not shift entries still
            // waiting to be visited.
            int _g1 = (((int)(Runtime.getField_f(this.TimeArr, "length", 520590566, true))) - 1);
            while ((_g1 >= 0)) {
                int i = _g1--;
                // A value that reaches zero is removed on the following call, not on this one.
                // With TimeArr [1, 3] and _time 1, this call gives [0, 2], and the next call
                // removes index 0 and leaves [1].
                if ((Runtime.compare(this.TimeArr[i], 0) > 0)) {
                    Array times = this.TimeArr;
                    int index = i;
                    // The value is written back as a double, even when the list started with
                    // integers.
                    times[index] = ((object) (((double) (Runtime.toDouble(times[index])) - _time) ));
                }
                 else {
                    // TimeArr and ObjArr have to stay at the same index, so both are spliced at i.
                    // splice returns the removed items, so [0] is the expired display object.
                    Runtime.callField(this.TimeArr, "splice", 1067353468, new Array<object>(new object[]{i, 1}));
                    this.SendCodeTimeOut(Runtime.toString(Runtime.getField(((Array)(Runtime.callField(this.ObjArr, "splice", 1067353468, new Array<object>(new object[]{i, 1}))))[0], "SampleId", 645151429, true)));
                }
                ;
            }
        }
        {
            int _g11 = (((int)(Runtime.getField_f(this.TimePropArr, "length", 520590566, true))) - 1);
            while ((_g11 >= 0)) {
                int i1 = _g11--;
                if ((Runtime.compare(this.TimePropArr[i1], 0) > 0)) {
                    Array propTimes = this.TimePropArr;
                    int index1 = i1;
                    propTimes[index1] = ((object) (((double) (Runtime.toDouble(propTimes[index1])) - _time) ));
                }
                 else {
                    // The prop lists follow the same rule. No SampleId is sent for props; the
                    // whole list is requested again instead.
                    Runtime.callField(this.TimePropArr, "splice", 1067353468, new Array<object>(new object[]{i1, 1}));
                    Runtime.callField(this.ObjPropArr, "splice", 1067353468, new Array<object>(new object[]{i1, 1}));
                    this.SendCodePropsInit();
                }
                ;
            }
        }
    }
    
    /// <summary>
    /// Sends the Point of every buff to the buff display through mainMenuOut 5, prop buffs first
    /// and then drug buffs. The click handler in event_in relies on this order to map an icon
    /// position back to a list. With 2 props and 3 drugs, positions 0-1 are props and 2-4 are
    /// drugs.
    /// </summary>
    public virtual void ShowBuff() {
        Array outArr = new Array<object>(new object[]{});
        {
            int _g1 = 0;
            int _g = ((int)(Runtime.getField_f(this.ObjPropArr, "length", 520590566, true)));
            while ((_g1 < _g)) {
                int i = _g1++;
                Runtime.callField(outArr, "push", 1247875546, new Array<object>(new object[]{Runtime.getField(this.ObjPropArr[i], "Point", 1505567792, true)}));
            }
        }
        {
            int _g11 = 0;
            int _g2 = ((int)(Runtime.getField_f(this.ObjArr, "length", 520590566, true)));
            while ((_g11 < _g2)) {
                int i1 = _g11++;
                Runtime.callField(outArr, "push", 1247875546, new Array<object>(new object[]{Runtime.getField(this.ObjArr[i1], "Point", 1505567792, true)}));
            }
        }
        this.mainMenuOut(5, outArr);
    }
    
    /// <summary>
    /// Receives load results. A null argument loads the open-task config into ConfigValue.
    /// Otherwise EventThingsName.Mark picks the drug or prop branch, and any other mark is ignored.
    /// Each branch rebuilds its object and time lists from scratch, starts the timer when there is
    /// something to count and refreshes the display.
    /// </summary>
    public virtual void DataReady(object _v) {
        if ((_v == null)) {
            // getOpenTaskSO supplies the rows. This has to happen before checkMenuInit,
            // checkNewMenu or a CheckOpen of type 1 or 2 reads ConfigValue.
            HxMainMenu.ConfigValue = ((Array)(HxDataManager.instance().getOpenTaskSO()));
        }
         else {
            if ((Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, true), "DrugBuff"))) {
                // The drug lists are rebuilt on every DrugBuff load, so any countdown in progress
                // is dropped and replaced by the durations in BuffDrug.
                this.ObjArr = new Array<object>(new object[]{});
                this.TimeArr = new Array<object>(new object[]{});
                // EventParam holds the loaded drug records. They replace BuffArr before the loop
                // below looks them up.
                this.BuffArr = ((Array)(Runtime.getField(_v, "EventParam", 811699763, true)));
                object drugInfo = default(object);
                {
                    int _g1 = 0;
                    int _g = ((int)(Runtime.getField_f(this.BuffDrug, "length", 520590566, true)));
                    // BuffDrug drives this loop, so each sorted sampleId yields exactly one
                    // display object and one duration at the same index.
                    while ((_g1 < _g)) {
                        int i = _g1++;
                        drugInfo = this.getDrugBuff(Runtime.toString(Runtime.getField(this.BuffDrug[i], "sampleId", 1287814821, true)));
                        object drugArrWithBuff = default(object);
                        object name = Runtime.getField(drugInfo, "name", 1224700491, true);
                        object desc = Runtime.getField(drugInfo, "desc", 1114005073, true);
                        // Point comes from the item record's goodPoint string parsed as JSON,
                        // while the drug record supplies name and desc.
                        object goodPoint = haxe.Json.parse(Runtime.toString(Runtime.getField(HxDataManager.instance().getItemSO(Runtime.toString(Runtime.getField(this.BuffDrug[i], "sampleId", 1287814821, true))), "goodPoint", 154956243, true)));
                        object sampleId = Runtime.getField(this.BuffDrug[i], "sampleId", 1287814821, true);
                        // The object's keys are the ones read elsewhere: SampleId in TimeRunning,
                        // Desc in the click tooltip, Point in ShowBuff, plus the name value.
                        drugArrWithBuff = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 645151429, 759138929, 869834347, 1505567792 }), new Array<object>(new object[]{ sampleId, desc, name, goodPoint}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }));
                        Runtime.callField(this.ObjArr, "push", 1247875546, new Array<object>(new object[]{((object) (drugArrWithBuff) )}));
                        Runtime.callField(this.TimeArr, "push", 1247875546, new Array<object>(new object[]{Runtime.getField(this.BuffDrug[i], "duration", 344854356, true)}));
                    }
                }
                // The timer is registered only when at least one duration was collected.
                if ((Runtime.compare(((int)(Runtime.getField_f(this.TimeArr, "length", 520590566, true))), 0) > 0)) {
                    HxTimer.Register(this);
                }
                ;
                // ShowBuff sends both lists, so a drug reload also resends the current prop icons.
                this.ShowBuff();
            }
             else if ((Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, true), "PropBuff"))) {
                Array prop = ((Array)(Runtime.getField(_v, "EventParam", 811699763, true)));
                // The prop lists are likewise rebuilt from scratch, replacing any countdown
                // already running.
                this.ObjPropArr = new Array<object>(new object[]{});
                this.TimePropArr = new Array<object>(new object[]{});
                {
                    int _g11 = 0;
                    int _g2 = ((int)(Runtime.getField_f(prop, "length", 520590566, true)));
                    while ((_g11 < _g2)) {
                        int i1 = _g11++;
                        object propArrWithBuff = default(object);
                        object name1 = Runtime.getField(prop[i1], "name", 1224700491, true);
                        object desc1 = Runtime.getField(prop[i1], "memo", 1213809850, true);
                        object goodPoint1 = haxe.Json.parse(Runtime.toString(Runtime.getField(prop[i1], "res", 5691744, true)));
                        object sampleId1 = Runtime.getField(prop[i1], "id", 23515, true);
                        propArrWithBuff = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 645151429, 759138929, 869834347, 1505567792 }), new Array<object>(new object[]{ sampleId1, desc1, name1, goodPoint1}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }));
                        Runtime.callField(this.ObjPropArr, "push", 1247875546, new Array<object>(new object[]{((object) (propArrWithBuff) )}));
                        // getPropBuff finds the PropArr entry with the same id, and its lefttime
                        // becomes this entry's countdown.
                        Runtime.callField(this.TimePropArr, "push", 1247875546, new Array<object>(new object[]{Runtime.getField(this.getPropBuff(Runtime.toString(Runtime.getField(prop[i1], "id", 23515, true))), "lefttime", 1763632020, true)}));
                    }
                }
                if ((Runtime.compare(((int)(Runtime.getField_f(this.TimePropArr, "length", 520590566, true))), 0) > 0)) {
                    HxTimer.Register(this);
                }
                ;
                this.ShowBuff();
            }
            ;
        }
    }
    
    /// <summary>
    /// Asks HxCreate to build the cross-war window. The request carries this instance and the
    /// window id under WinId, the field that UICreated inspects.
    /// </summary>
    public virtual void MatchMenuOpen() {
        object evt = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 3955238 }), new Array<object>(new object[]{ this }), new Array<int>(new int[]{ 1570215671 }), new Array<double>(new double[]{ HxWinIds.WIN_CrossWar }));
        HxCreate.Create(evt, default(haxe.lang.Null<bool>));
    }
    
    /// <summary>
    /// Same create request, for the sign-in activity window. event_in calls it only when signinOpen
    /// is set.
    /// </summary>
    public virtual void SignMenuOpen() {
        object evt = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 3955238 }), new Array<object>(new object[]{ this }), new Array<int>(new int[]{ 1570215671 }), new Array<double>(new double[]{ HxWinIds.WIN_SignActivity }));
        HxCreate.Create(evt, default(haxe.lang.Null<bool>));
    }
    
    /// <summary>
    /// Create request for the new-feature window. Once that window exists, UICreated fills it with
    /// openArr.
    /// </summary>
    public virtual void NewMenuOpen() {
        object evt = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 3955238 }), new Array<object>(new object[]{ this }), new Array<int>(new int[]{ 1570215671 }), new Array<double>(new double[]{ HxWinIds.WIN_GameNewMenu }));
        HxCreate.Create(evt, default(haxe.lang.Null<bool>));
    }
    
    /// <summary>
    /// Reacts only to the new-feature window. It first sends openArr as that window's Init data and
    /// then a Show with no payload, so checkNewMenu has to have filled openArr before the window
    /// was requested.
    /// </summary>
    public virtual void UICreated(object Mark) {
        if ((Runtime.eq(Runtime.getField(Mark, "WinId", 1570215671, true), HxWinIds.WIN_GameNewMenu))) {
            this.mainMenuOut(2, this.openArr);
            this.mainMenuOut(3, default(object));
        }
        ;
    }
    
    /// <summary>
    /// Builds the list of features unlocked by exactly the current trunk task and, if there are
    /// any, opens the new-feature window. Only rows whose level equals the current one contribute,
    /// unlike checkMenuInit, which takes every row at or below it. Each entry records IsCreat (set
    /// for checkgray keys) and IsReadBefore, and takes its description from the row's des list by
    /// position.
    /// </summary>
    public virtual void checkNewMenu() {
        Array checkArr = new Array<object>(new object[]{});
        Array<object> des = new Array<object>(new object[]{});
        // openArr is reset here, so the window shows only this call's entries.
        this.openArr = new Array<object>(new object[]{});
        object atom = default(object);
        int lock_lv = Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(HxTaskList.instance().getOnTask(), "Id", 16379, true), "split", 24046298, new Array<object>(new object[]{":"})), "__get", 1915412854, new Array<object>(new object[]{1})))).value;
        {
            int _g1 = 0;
            int _g = ((int)(Runtime.getField_f(HxMainMenu.ConfigValue, "length", 520590566, true)));
            while ((_g1 < _g)) {
                int i = _g1++;
                int lv = Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(HxMainMenu.ConfigValue[i], "id", 23515, true), "split", 24046298, new Array<object>(new object[]{":"})), "__get", 1915412854, new Array<object>(new object[]{1})))).value;
                // Equality, not <=. With current task 1410, a row ending ':1410' counts and one
                // ending ':1130' does not.
                if ((lock_lv == lv)) {
                    Array<object> Arr = ((Array<object>)(((Array)(haxe.Json.parse(Runtime.toString(Runtime.getField(HxMainMenu.ConfigValue[i], "content", 427265337, true))))).cast<object>()));
                    {
                        int _g3 = 0;
                        int _g2 = Arr.length;
                        while ((_g3 < _g2)) {
                            int j = _g3++;
                            // Each entry starts with both flags false.
                            atom = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 769633567, 908690655 }), new Array<object>(new object[]{ false, false}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }));
                            if (this.checkgray(Runtime.toString(Arr[j]))) {
                                Runtime.setField(atom, "IsCreat", 908690655, true);
                            }
                            ;
                            // When hero_soul,55 is among the new keys, a newsystem,70 entry is put
                            // at the front once, and the hero soul entry itself is marked
                            // IsReadBefore.
                            if ((string.Equals(Runtime.toString(Arr[j]), "hero_soul,55") && HxArraySort.GetArrayIndex(checkArr, ((object) ("newsystem,70") ), "id") == -1)) {
                                Runtime.setField(atom, "IsReadBefore", 769633567, true);
                                Runtime.callField(checkArr, "unshift", 2025055113, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 23515, 769633567, 908690655 }), new Array<object>(new object[]{ "newsystem,70", false, true}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }))}));
                            }
                            ;
                            Runtime.setField(atom, "id", 23515, Runtime.toString(Arr[j]));
                            Runtime.callField(checkArr, "push", 1247875546, new Array<object>(new object[]{((object) (atom) )}));
                        }
                    }
                    // des is taken from the matched row and replaces any earlier one. Its items
                    // pair with checkArr entries by index.
                    des = ((Array<object>)(((Array)(haxe.Json.parse(Runtime.toString(Runtime.getField(HxMainMenu.ConfigValue[i], "des", 4995538, true))))).cast<object>()));
                    // newsystem,70 was unshifted to index 0, so text 946 is unshifted into des as
                    // well. That keeps each later description lined up with its entry.
                    if ((HxArraySort.GetArrayIndex(checkArr, ((object) ("newsystem,70") ), "id") != -1)) {
                        des.unshift(HxTEXT.OneString(946));
                    }
                }
                ;
            }
        }
        {
            int _g11 = 0;
            int _g4 = ((int)(Runtime.getField_f(checkArr, "length", 520590566, true)));
            while ((_g11 < _g4)) {
                int i1 = _g11++;
                // The number after the comma picks the menu record, so 'gem,32' gives
                // getMenuSO(32). des, IsCreat and IsReadBefore are then copied onto it.
                atom = HxDataManager.instance().getMenuSO(Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(checkArr[i1], "id", 23515, true), "split", 24046298, new Array<object>(new object[]{","})), "__get", 1915412854, new Array<object>(new object[]{1})))).value);
                // des[i1] has to exist for every entry, so the row's des list needs one text per
                // content key, plus the inserted one.
                Runtime.setField(atom, "des", 4995538, Runtime.toString(des[i1]));
                Runtime.setField(atom, "IsCreat", 908690655, Runtime.getField(checkArr[i1], "IsCreat", 908690655, true));
                Runtime.setField(atom, "IsReadBefore", 769633567, Runtime.getField(checkArr[i1], "IsReadBefore", 769633567, true));
                Runtime.callField(this.openArr, "push", 1247875546, new Array<object>(new object[]{((object) (atom) )}));
            }
        }
        // No window is opened when nothing unlocks at this exact level.
        if ((Runtime.compare(((int)(Runtime.getField_f(checkArr, "length", 520590566, true))), 0) > 0)) {
            this.NewMenuOpen();
        }
        ;
    }
    
    /// <summary>
    /// Returns true when cond is one of seven fixed keys. checkMenuInit leaves these keys out while
    /// they are still locked, and checkNewMenu marks them IsCreat. The comparison is exact, so
    /// 'gem,32' matches and 'gem' does not.
    /// </summary>
    public virtual bool checkgray(string cond) {
        Array<object> checkArr = new Array<object>(new object[]{"gem,32", "hero_soul,55", "maze,57", "tianming,58", "dianjiang,72", "artifact,71", "ghostland,73"});
        {
            int _g1 = 0;
            while ((_g1 < checkArr.length)) {
                string check = Runtime.toString(checkArr[_g1]);
                ++_g1;
                if ((string.Equals(cond, check))) {
                    return true;
                }
                ;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Sends every flash queued while the menu was not ready, in arrival order, then starts a new
    /// empty queue.
    /// </summary>
    public virtual void flashButton() {
        {
            int _g1 = 0;
            int _g = ((int)(Runtime.getField_f(this.flashArr, "length", 520590566, true)));
            while ((_g1 < _g)) {
                int i = _g1++;
                this.MenuFlashOut(this.flashArr[i]);
            }
        }
        this.flashArr = new Array<object>(new object[]{});
    }
    
    /// <summary>
    /// Builds the full main-menu list and sends it with mainMenuOut 1. Entries come in this order:
    /// an optional match,67 (role level 70 or above), the queued open items, then each config row's
    /// keys. A row's keys are available when its level is at or below current progress and grayed
    /// when it is not yet reached; checkgray keys are dropped while locked. newsystem,70 and
    /// activitycenter,69 entries are put at the front once when certain keys are available.
    /// </summary>
    public virtual void checkMenuInit() {
        Array checkArr = new Array<object>(new object[]{});
        object atom = default(object);
        int lock_lv = Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(HxTaskList.instance().getOnTask(), "Id", 16379, true), "split", 24046298, new Array<object>(new object[]{":"})), "__get", 1915412854, new Array<object>(new object[]{1})))).value;
        // getLevel is the role level, separate from the task number held in lock_lv.
        if ((HxRoleUser.instance().getLevel() >= 70)) {
            Runtime.callField(checkArr, "push", 1247875546, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 23515, 375851277 }), new Array<object>(new object[]{ "match,67", false}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }))}));
        }
        ;
        // concat returns a new list, so open itself is not changed here; it is cleared at the end.
        checkArr = ((Array)(Runtime.callField(checkArr, "concat", 1204816148, new Array<object>(new object[]{this.open}))));
        {
            int _g1 = 0;
            int _g = ((int)(Runtime.getField_f(HxMainMenu.ConfigValue, "length", 520590566, true)));
            while ((_g1 < _g)) {
                int i = _g1++;
                int lv = Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(HxMainMenu.ConfigValue[i], "id", 23515, true), "split", 24046298, new Array<object>(new object[]{":"})), "__get", 1915412854, new Array<object>(new object[]{1})))).value;
                Array<object> Arr = ((Array<object>)(((Array)(haxe.Json.parse(Runtime.toString(Runtime.getField(HxMainMenu.ConfigValue[i], "content", 427265337, true))))).cast<object>()));
                // With lock_lv 1410, a row ending ':1130' is available and one ending ':1530' is
                // grayed.
                if ((lock_lv >= lv)) {
                    {
                        int _g3 = 0;
                        int _g2 = Arr.length;
                        while ((_g3 < _g2)) {
                            int j = _g3++;
                            atom = new haxe.lang.DynamicObject(new Array<int>(new int[]{  }), new Array<object>(new object[]{  }), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }));
                            Runtime.setField(atom, "id", 23515, Runtime.toString(Arr[j]));
                            Runtime.setField(atom, "IsGray", 375851277, false);
                            // Any of these five keys, when available, brings in newsystem,70. The
                            // lookup by id keeps it to one copy however many rows list such keys.
                            if (((((string.Equals(Runtime.toString(Arr[j]), "dianjiang,72") || string.Equals(Runtime.toString(Arr[j]), "artifact,71")) || string.Equals(Runtime.toString(Arr[j]), "ghostland,73")) || string.Equals(Runtime.toString(Arr[j]), "maze,57")) || string.Equals(Runtime.toString(Arr[j]), "hero_soul,55"))) {
                                if ((HxArraySort.GetArrayIndex(checkArr, ((object) ("newsystem,70") ), "id") == -1)) {
                                    Runtime.callField(checkArr, "unshift", 2025055113, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 23515, 375851277 }), new Array<object>(new object[]{ "newsystem,70", false}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }))}));
                                }
                                ;
                            }
                            ;
                            // An available TYPE_GIFT key likewise adds activitycenter,69 once.
                            // Because both use unshift, whichever of the two is added last ends up
                            // first.
                            if (((string.Equals(Runtime.toString(Arr[j]), HxMainMenu.TYPE_GIFT)) && HxArraySort.GetArrayIndex(checkArr, ((object) ("activitycenter,69") ), "id") == -1)) {
                                Runtime.callField(checkArr, "unshift", 2025055113, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 23515, 375851277 }), new Array<object>(new object[]{ "activitycenter,69", false}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }))}));
                            }
                            ;
                            Runtime.callField(checkArr, "push", 1247875546, new Array<object>(new object[]{((object) (atom) )}));
                        }
                    }
                }
                 else {
                    {
                        int _g30 = 0;
                        int _g22 = Arr.length;
                        while ((_g30 < _g22)) {
                            int j1 = _g30++;
                            // Locked checkgray keys are skipped entirely rather than shown gray.
                            if ((this.checkgray(Runtime.toString(Arr[j1])))) {
                            }
                             else {
                                atom = new haxe.lang.DynamicObject(new Array<int>(new int[]{  }), new Array<object>(new object[]{  }), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }));
                                Runtime.setField(atom, "id", 23515, Runtime.toString(Arr[j1]));
                                Runtime.setField(atom, "IsGray", 375851277, true);
                                Runtime.callField(checkArr, "push", 1247875546, new Array<object>(new object[]{((object) (atom) )}));
                            }
                        }
                    }
                }
                ;
            }
        }
        {
            int _g11 = 0;
            int _g4 = ((int)(Runtime.getField_f(checkArr, "length", 520590566, true)));
            while ((_g11 < _g4)) {
                int i1 = _g11++;
                // Each entry is replaced by its menu record, chosen by the number after the comma,
                // and IsGray is copied across.
                atom = HxDataManager.instance().getMenuSO(Std.parseInt(Runtime.toString(Runtime.callField(Runtime.callField(Runtime.getField(checkArr[i1], "id", 23515, true), "split", 24046298, new Array<object>(new object[]{","})), "__get", 1915412854, new Array<object>(new object[]{1})))).value);
                Runtime.setField(atom, "IsGray", 375851277, Runtime.getField(checkArr[i1], "IsGray", 375851277, true));
                // openArr is appended to here, not reset. init and checkNewMenu are what start it
                // empty.
                Runtime.callField(this.openArr, "push", 1247875546, new Array<object>(new object[]{((object) (atom) )}));
            }
        }
        this.mainMenuOut(1, this.openArr);
        // The queued open items are used up by this build.
        this.open = new Array<object>(new object[]{});
    }
    
    /// <summary>
    /// Counts readiness steps and can also queue a menu key. m is added to mark, and a non-empty uv
    /// is queued as an available entry. Once mark is 4 or more, every call rebuilds the menu and
    /// runs activity init again, so after init, four calls of pushMenu(1, …) build it on the
    /// fourth.
    /// </summary>
    public virtual void pushMenu(int m, string uv) {
        this.mark += m;
        // An empty uv only advances the counter.
        if ((!string.Equals(uv, ""))) {
            object object1 = new haxe.lang.DynamicObject(new Array<int>(new int[]{  }), new Array<object>(new object[]{  }), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }));
            Runtime.setField(object1, "id", 23515, uv);
            Runtime.setField(object1, "IsGray", 375851277, false);
            Runtime.callField(this.open, "push", 1247875546, new Array<object>(new object[]{((object) (object1) )}));
        }
        ;
        if ((this.mark >= 4)) {
            this.checkMenuInit();
            // Activity init follows each build, so it also runs on every call once the count has
            // passed 4.
            HxOpenActivityManager.instance().initActivity();
        }
        ;
    }
    
    /// <summary>
    /// Forwards a camera switch request to the scene camera, with param as EventParam and
    /// 'on_switch_cam' as the thing name. Nothing is sent while the gang fight panel state is 2.
    /// </summary>
    public virtual void cameraCloseOrOpen(string param) {
        if ((HxGangFight.instance().openPanel == 2)) {
            return;
        }
        ;
        Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxMainSenceCamera", "MainSenceCamera", "click", param, "on_switch_cam"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
    }
    
    /// <summary>
    /// Stores the drug buff collection sorted by sampleId and requests both the goods and the drug
    /// records for those ids, each tagged with Mark 'DrugBuff'. The goods load takes objects of the
    /// form {id: sampleId} and the drug load takes the bare ids, so two lists are built in the same
    /// loop.
    /// </summary>
    public virtual void addDrugBuff(object _v) {
        // Sorting here fixes the order of ObjArr and TimeArr, and so the order of the drug icons
        // built later in DataReady.
        this.BuffDrug = HxArraySort.sortByKey(((Array) (_v) ), "sampleId", default(haxe.lang.Null<int>), default(haxe.lang.Null<int>));
        Array dupData = new Array<object>(new object[]{});
        Array drugIds = new Array<object>(new object[]{});
        {
            int _g1 = 0;
            int _g = ((int)(Runtime.getField_f(this.BuffDrug, "length", 520590566, true)));
            while ((_g1 < _g)) {
                int i = _g1++;
                Runtime.callField(dupData, "push", 1247875546, new Array<object>(new object[]{Runtime.getField(this.BuffDrug[i], "sampleId", 1287814821, true)}));
                object drugObj = default(object);
                object drugObj_sampleId = Runtime.getField(this.BuffDrug[i], "sampleId", 1287814821, true);
                drugObj = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 23515 }), new Array<object>(new object[]{ drugObj_sampleId}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  }));
                Runtime.callField(drugIds, "push", 1247875546, new Array<object>(new object[]{((object) (drugObj) )}));
            }
        }
        HxDataManager.instance().loadGoodByIds(new haxe.lang.DynamicObject(new Array<int>(new int[]{ 858745901 }), new Array<object>(new object[]{ "DrugBuff"}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  })), drugIds, default(haxe.lang.Null<bool>));
        HxDataManager.instance().loadDrugByIds(new haxe.lang.DynamicObject(new Array<int>(new int[]{ 858745901 }), new Array<object>(new object[]{ "DrugBuff"}), new Array<int>(new int[]{ }), new Array<double>(new double[]{  })), dupData);
    }
    
    /// <summary>
    /// Sends a ChargeGift event to the game menu. The payload carries thingName and the numeric
    /// type.
    /// </summary>
    public virtual void chargeButton(int type, string thingName) {
        object data = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 941314512 }), new Array<object>(new object[]{ thingName}), new Array<int>(new int[]{ 501799892 }), new Array<double>(new double[]{ ((double) (type) )}));
        Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGameMenuAccept", "GameMenu", "click", data, "ChargeGift"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
    }
    
    /// <summary>
    /// Forwards param to the game-menu flash target as a LevelUp event.
    /// </summary>
    public virtual void LevelUp(object param) {
        Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGameMenuFlash", "GameMenu", "click", param, "LevelUp"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
    }
    
    /// <summary>
    /// Sends one flash payload as a Flash event. In this class, MenuButtonFlash and flashButton are
    /// its callers.
    /// </summary>
    public virtual void MenuFlashOut(object param) {
        Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGameMenuFlash", "GameMenu", "click", param, "Flash"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
    }
    
    /// <summary>
    /// Builds a payload holding flash and the window id under WinId. It sends the payload at once,
    /// or while mark is below 4 queues it in flashArr for flashButton.
    /// </summary>
    public virtual void MenuButtonFlash(int winId, bool flash) {
        object data = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 364488080 }), new Array<object>(new object[]{ flash}), new Array<int>(new int[]{ 1570215671 }), new Array<double>(new double[]{ ((double) (winId) )}));
        if ((this.mark < 4)) {
            Runtime.callField(this.flashArr, "push", 1247875546, new Array<object>(new object[]{((object) (data) )}));
        }
         else {
            this.MenuFlashOut(data);
        }
        ;
    }
    
    /// <summary>
    /// Entry point for UI events, routed by EventNode, then EventThingsName, then EventFrom.
    /// 'Menu'/'Show' opens the panel named by the sender, first checking a CheckOpen gate, an open
    /// switch or both; a closed switch shows text 41. 'Menu'/'Hide' handles only the gang panel.
    /// 'GameMenu' covers the menu-done guide hook and clicks on buff icons and gang tips. Senders
    /// that match no branch are ignored.
    /// </summary>
    public virtual void event_in(object _v) {
        if ((Runtime.eq(Runtime.getField(_v, "EventNode", 434762524, true), "Menu"))) {
            object Mark = Runtime.getField(_v, "EventThingsName", 1171064394, true);
            if ((Runtime.eq(Mark, "Show"))) {
                object eventFrom = Runtime.getField(_v, "EventFrom", 346197636, true);
                if ((Runtime.eq(eventFrom, "UIMenuLineUp"))) {
                    HxLineUp.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIRanking"))) {
                    HxRanking.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuBagFrame"))) {
                    HxBagControl.instance().DO_OpenBag(default(object));
                }
                 else if ((Runtime.eq(eventFrom, "UITongPanel"))) {
                    HxFoundGang.instance().ClickGang();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuMarket"))) {
                    // Store, battle, sweep and similar entries check only their static switch,
                    // with no task gate.
                    if (HxMainMenu.storeOpen) {
                        HxStore.instance().MenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuTattoo"))) {
                    HxTattooGo.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIActivity"))) {
                    HxActivity.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIGameLevelsReward"))) {
                    HxTollgateReward.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuDaily"))) {
                    HxMission.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIGameLevels"))) {
                    if (HxMainMenu.battleOpen) {
                        HxWorldMap.instance().MenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuHangUp"))) {
                    HxHangUp.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuStrengthen"))) {
                    HxStrengthen.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UISelectWarCamp"))) {
                    HxNewFaction.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuSweep"))) {
                    if (HxMainMenu.sweepOpen) {
                        HxSweep.instance().MenuOpen(default(haxe.lang.Null<int>));
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuMoneyTree"))) {
                    HxMoneyTree.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuPeopleProperty"))) {
                    HxPeopleProperty.instance().MenuOpen(new haxe.lang.Null<int>(1, true));
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuFireFight"))) {
                    HxFireFighting.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuBlackShop"))) {
                    HxBlackShop.instance().MenuOpen(default(haxe.lang.Null<bool>));
                }
                 else if ((Runtime.eq(eventFrom, "UIZodia"))) {
                    // The gate is checked first and the switch second. A failed CheckOpen has
                    // already shown its own tip, so text 41 does not follow it.
                    if (HxMainMenu.CheckOpen(HxMainMenu.TYPE_ZODIAC, default(haxe.lang.Null<bool>), default(haxe.lang.Null<int>))) {
                        if (HxMainMenu.guessnumOpen) {
                            HxZodia.instance().MenuOpen();
                            HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuServicePacks"))) {
                    if (HxMainMenu.opengiftOpen) {
                        HxOpenActivity.instance().MenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuMail"))) {
                    HxMailPanel.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuGatherHero"))) {
                    HxGatherHero.instance().MenuOpen(default(haxe.lang.Null<int>), default(haxe.lang.Null<int>));
                }
                 else if ((Runtime.eq(eventFrom, "UISettingPage"))) {
                    HxSystemConfigure.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIRechargePackage"))) {
                    HxChargeGift.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIOnlineReward"))) {
                    if (HxMainMenu.onlinegiftOpen) {
                        HxOnlineGift.instance().MenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIGrip"))) {
                    // The guide listener runs whether or not the grip panel opened.
                    if (HxMainMenu.CheckOpen(HxMainMenu.TYPE_CHICKEN, default(haxe.lang.Null<bool>), default(haxe.lang.Null<int>))) {
                        if (HxMainMenu.slaveOpen) {
                            HxGripServant.instance().initGrip(false, new haxe.lang.Null<bool>(true, true));
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                    HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
                }
                 else if ((Runtime.eq(eventFrom, "UIGemPanel"))) {
                    HxGemPanel.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UISuppress"))) {
                    if (HxMainMenu.CheckOpen(HxMainMenu.TYPE_SUPPRESS, default(haxe.lang.Null<bool>), default(haxe.lang.Null<int>))) {
                        if (HxMainMenu.suppressOpen) {
                            HxSuppress.instance().MenuOpen();
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIGroupBuy"))) {
                    if (HxMainMenu.CheckOpen(HxMainMenu.TYPE_BUY_HERO, default(haxe.lang.Null<bool>), default(haxe.lang.Null<int>))) {
                        if (HxMainMenu.tuanOpen) {
                            HxBuyHero.instance().MenuOpen();
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UISignActivity"))) {
                    if (HxMainMenu.signinOpen) {
                        this.SignMenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UILimitActivity"))) {
                    HxLimitActivity.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIDiscountShop"))) {
                    HxDiscountShop.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuNickName"))) {
                    // An empty key with type 1 uses the fixed OPEN&tasktrunk:1130 gate instead of
                    // a config lookup by key.
                    if (HxMainMenu.CheckOpen("", new haxe.lang.Null<bool>(true, true), new haxe.lang.Null<int>(1, true))) {
                        if (HxMainMenu.knightOpen) {
                            HxSobriquet.instance().MenuOpen();
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuDanSoul"))) {
                    // Type 3 gates on the fixed tasktrunk:1410 id with text 944. The loyalty entry
                    // below uses the same gate.
                    if (HxMainMenu.CheckOpen("", new haxe.lang.Null<bool>(true, true), new haxe.lang.Null<int>(3, true))) {
                        if (HxMainMenu.drugsoulOpen) {
                            // A loading indicator is registered before the drug soul and heart
                            // data is set up. 2 is passed here and 1 for the loyalty entry.
                            HxLoading.Register(HxLoading.Common, default(haxe.lang.Null<bool>));
                            HxDrugSoulAndHeart.instance().initDrugHeartAndSoul(2);
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMenuLoyalty"))) {
                    if (HxMainMenu.CheckOpen("", new haxe.lang.Null<bool>(true, true), new haxe.lang.Null<int>(3, true))) {
                        if (HxMainMenu.drugheartOpen) {
                            HxLoading.Register(HxLoading.Common, default(haxe.lang.Null<bool>));
                            HxDrugSoulAndHeart.instance().initDrugHeartAndSoul(1);
                        }
                         else {
                            HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                        }
                        ;
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UISoul"))) {
                    if (HxMainMenu.soulOpen) {
                        HxSoul.instance().OpenPanel();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIMaze"))) {
                    if (HxMainMenu.mazeOpen) {
                        HxMaze.instance().MenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIBecomeStrong"))) {
                    HxBecomeStrong.instance().MenuOpen();
                }
                 else if ((Runtime.eq(eventFrom, "UITurnTable"))) {
                    HxTurnTable.instance().turntableInit(true);
                }
                 else if ((Runtime.eq(eventFrom, "UIArtifact"))) {
                    // These four entries use the instance switches instead of the static ones.
                    if (this.magicalOpen) {
                        HxArtifact.instance().MenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIPointHero"))) {
                    if (this.callgeneralOpen) {
                        HxPointHero.instance().initPointHero();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIGhostLands"))) {
                    if (this.ghostspaceOpen) {
                        HxGhostlands.instance().ghostlandInit();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UICrossWar"))) {
                    if (this.matchOpen) {
                        this.MatchMenuOpen();
                    }
                     else {
                        HxMessageManager.Notice(HxTEXT.OneString(41), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom, "UIVipTable"))) {
                    HxLoading.Register(HxLoading.Common, default(haxe.lang.Null<bool>));
                    HxTurnTable.instance().vipTableInit(true);
                }
                 else if ((Runtime.eq(eventFrom, "UIDiamondsTable"))) {
                    HxLoading.Register(HxLoading.Common, default(haxe.lang.Null<bool>));
                    HxTurnTable.instance().initDiamondsTable(true);
                }
                 else if ((Runtime.eq(eventFrom, "UIRecharge"))) {
                    HxCharge.CallCharge();
                }
                 else if ((Runtime.eq(eventFrom, "UIPersonQualityLvUp"))) {
                    HxPersonQualityLvUp.instance().MenuOpen();
                }
                ;
            }
             else if ((Runtime.eq(Mark, "Hide"))) {
                object eventFrom1 = Runtime.getField(_v, "EventFrom", 346197636, true);
                if ((Runtime.eq(eventFrom1, "UITongPanel"))) {
                    HxFoundGang.instance().ClosePanel();
                }
                ;
            }
            ;
        }
         else if ((Runtime.eq(Runtime.getField(_v, "EventNode", 434762524, true), "GameMenu"))) {
            object Mark1 = Runtime.getField(_v, "EventThingsName", 1171064394, true);
            if ((Runtime.eq(Mark1, "Done"))) {
                object eventFrom2 = Runtime.getField(_v, "EventFrom", 346197636, true);
                if ((Runtime.eq(eventFrom2, "UIGameMenu"))) {
                    object task = HxTaskList.instance().getOnTask();
                    // The guide hook fires only for a current task with a non-empty Id in state
                    // IN_PROGRESS, and it passes that Id.
                    if (task != null && Runtime.getField(task, "Id", 16379, true) != null && !Runtime.eq(Runtime.getField(task, "Id", 16379, true), "")) {
                        if ((Runtime.eq(Runtime.getField(task, "State", 389604849, true), "IN_PROGRESS"))) {
                            HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_CLICK_OPEN_MENU, Runtime.getField(task, "Id", 16379, true));
                        }
                        ;
                    }
                    ;
                }
                ;
            }
             else if ((Runtime.eq(Mark1, "Click"))) {
                object eventFrom3 = Runtime.getField(_v, "EventFrom", 346197636, true);
                if ((Runtime.eq(eventFrom3, "UIBuffDrug"))) {
                    // EventParam is the icon position in ShowBuff's order. Below ObjPropArr.length
                    // it is a prop; otherwise it is offset into ObjArr. With 2 props and 3 drugs,
                    // index 3 shows ObjArr[1] with TimeArr[1], and index 5 or more shows nothing.
                    int index = Runtime.toInt(Runtime.getField(_v, "EventParam", 811699763, true));
                    if ((Runtime.compare(index, ((int)(Runtime.getField_f(this.ObjPropArr, "length", 520590566, true)))) < 0)) {
                        // The tooltip is the buff's Desc, a space, text 587 and the remaining time
                        // formatted by getFormatTime, behind a size and colour prefix.
                        HxMessageManager.Notice(Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat("<s:0.042><c:ffff00>", Std.@string(Runtime.getField(this.ObjPropArr[index], "Desc", 759138929, true))), " "), HxTEXT.OneString(587)), HxMainPromptBean.getFormatTime(Runtime.toDouble(this.TimePropArr[index]))), default(object));
                    }
                     else if ((Runtime.compare(index, ((int)(Runtime.getField_f(this.ObjPropArr, "length", 520590566, true)))) >= 0 && index < ((int)(Runtime.getField_f(this.ObjArr, "length", 520590566, true))) + ((int)(Runtime.getField_f(this.ObjPropArr, "length", 520590566, true))))) {
                        int _index = (index - ((int)(Runtime.getField_f(this.ObjPropArr, "length", 520590566, true))));
                        HxMessageManager.Notice(Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat("<s:0.042><c:ffff00>", Std.@string(Runtime.getField(this.ObjArr[_index], "Desc", 759138929, true))), " "), HxTEXT.OneString(587)), HxMainPromptBean.getFormatTime(Runtime.toDouble(this.TimeArr[_index]))), default(object));
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom3, "UIGangPrestige"))) {
                    // data starts with the number 1 under the same key that the addition tooltip
                    // sets to 2. It gains Tips only when a prestige text exists; an empty text
                    // shows notice 542 instead.
                    object data = new haxe.lang.DynamicObject(new Array<int>(new int[]{  }), new Array<object>(new object[]{  }), new Array<int>(new int[]{ 937565914 }), new Array<double>(new double[]{ ((double) (1) )}));
                    string prestige = HxGangPanel.instance().getGateWeiMing(HxTollgateManager.instance().getCurrentTollgate(), new haxe.lang.Null<bool>(true, true));
                    if ((string.Equals(prestige, ""))) {
                        HxMessageManager.Notice(HxTEXT.OneString(542), default(object));
                    }
                     else {
                        Runtime.setField(data, "Tips", 936770264, prestige);
                        this.mainGangBuffOut(8, data);
                    }
                    ;
                }
                 else if ((Runtime.eq(eventFrom3, "UIGangAddition"))) {
                    object data1 = default(object);
                    string Addition = HxGangPanel.instance().getGangAddition();
                    data1 = new haxe.lang.DynamicObject(new Array<int>(new int[]{ 936770264 }), new Array<object>(new object[]{ Addition}), new Array<int>(new int[]{ 937565914 }), new Array<double>(new double[]{ ((double) (2) )}));
                    this.mainGangBuffOut(8, data1);
                }
                ;
            }
            ;
        }
        ;
    }
    
    /// <summary>
    /// Maps a numeric mark to a gang tooltip event. 6 and 9 show and hide prestige, 7 and 10 show
    /// and hide the addition panel, and 8 shows the main tips; other values send nothing. Within
    /// this class only 8 is used.
    /// </summary>
    public virtual void mainGangBuffOut(int mark, object param) {
        switch (mark) {
            case 6:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGangPrestige", "GameMenu", "click", param, "Show"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 9:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGangPrestige", "GameMenu", "click", param, "Hide"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 7:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGangAddition", "GameMenu", "click", param, "Show"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 8:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGangMainTips", "GameMenu", "click", param, "Show"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 10:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGangAddition", "GameMenu", "click", param, "Hide"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            default:
            break;
        }
        ;
    }
    
    /// <summary>
    /// Maps a numeric mark to a game-menu event through root. 1 is the full menu Init, 2 and 3 are
    /// the new-feature Init and Show, 5 is the buff display and 6 is the recharge options; 4 and
    /// any other value send nothing. Each event names a target, the GameMenu node, the thing name,
    /// and param as EventParam.
    /// </summary>
    public virtual void mainMenuOut(int mark, object param) {
        switch (mark) {
            case 1:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGameMenuAccept", "GameMenu", "click", param, "Init"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 2:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGameNewMenuAccept", "GameMenu", "click", param, "Init"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 3:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxGameNewMenuAccept", "GameMenu", "click", param, "Show"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 5:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxBuffDrug", "GameMenu", "click", param, "Show"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            case 6:
            {
                Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{ 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[]{ "HxOpenRechargeType", "GameMenu", "click", param, "OpenParam"}), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }))}));
            }
            break;
            default:
            break;
        }
        ;
    }
    
    /// <summary>
    /// Copies the server's open switches into the static and instance flags. It then forwards the
    /// igame, recharge and appstore values as IGame, Recharge and Appstore through mainMenuOut 6. A
    /// null argument or the string 'null' leaves every flag unchanged and sends nothing.
    /// </summary>
    public virtual void setButtonStatus(object _v) {
        if (_v != null && !Runtime.eq(_v, "null")) {
            HxMainMenu.heroOpen = Runtime.toBool(Runtime.getField(_v, "hero", 1158363130, true));
            HxMainMenu.loyOpen = Runtime.toBool(Runtime.getField(_v, "loy", 5395606, true));
            HxMainMenu.lineupOpen = Runtime.toBool(Runtime.getField(_v, "lineup", 1822450511, true));
            HxMainMenu.industryOpen = Runtime.toBool(Runtime.getField(_v, "industry", 2044181598, true));
            HxMainMenu.rankOpen = Runtime.toBool(Runtime.getField(_v, "rank", 1269058988, true));
            HxMainMenu.backpackOpen = Runtime.toBool(Runtime.getField(_v, "backpack", 578310272, true));
            HxMainMenu.strengthOpen = Runtime.toBool(Runtime.getField(_v, "strength", 244241025, true));
            HxMainMenu.hangupOpen = Runtime.toBool(Runtime.getField(_v, "hook", 1158859747, true));
            HxMainMenu.gangOpen = Runtime.toBool(Runtime.getField(_v, "gang", 1147073747, true));
            HxMainMenu.rankingOpen = Runtime.toBool(Runtime.getField(_v, "ranking", 1783272118, true));
            HxMainMenu.tattooOpen = Runtime.toBool(Runtime.getField(_v, "tattoo", 139019917, true));
            HxMainMenu.battleOpen = Runtime.toBool(Runtime.getField(_v, "battle", 1440531768, true));
            HxMainMenu.sweepOpen = Runtime.toBool(Runtime.getField(_v, "sweep", 101324268, true));
            HxMainMenu.slaveOpen = Runtime.toBool(Runtime.getField(_v, "slave", 2126627543, true));
            HxMainMenu.taskdailyOpen = Runtime.toBool(Runtime.getField(_v, "taskdaily", 206866036, true));
            HxMainMenu.taskloopOpen = Runtime.toBool(Runtime.getField(_v, "taskloop", 186641449, true));
            HxMainMenu.activityOpen = Runtime.toBool(Runtime.getField(_v, "activity", 1706175951, true));
            HxMainMenu.mammonOpen = Runtime.toBool(Runtime.getField(_v, "mammon", 925102547, true));
            HxMainMenu.storeOpen = Runtime.toBool(Runtime.getField(_v, "store", 68555745, true));
            HxMainMenu.gemOpen = Runtime.toBool(Runtime.getField(_v, "gem", 5144719, true));
            HxMainMenu.guessnumOpen = Runtime.toBool(Runtime.getField(_v, "guessnum", 1779613647, true));
            HxMainMenu.suppressOpen = Runtime.toBool(Runtime.getField(_v, "suppress", 1132021557, true));
            HxMainMenu.signinOpen = Runtime.toBool(Runtime.getField(_v, "signin", 881210722, true));
            HxMainMenu.opengiftOpen = Runtime.toBool(Runtime.getField(_v, "opengift", 2059907258, true));
            HxMainMenu.onlinegiftOpen = Runtime.toBool(Runtime.getField(_v, "onlinegift", 448412163, true));
            HxMainMenu.tuanOpen = Runtime.toBool(Runtime.getField(_v, "tuan", 1292229806, true));
            HxMainMenu.drugsoulOpen = Runtime.toBool(Runtime.getField(_v, "drugsoul", 1050842963, true));
            HxMainMenu.drugheartOpen = Runtime.toBool(Runtime.getField(_v, "drugheart", 864953894, true));
            HxMainMenu.knightOpen = Runtime.toBool(Runtime.getField(_v, "knight", 1677284749, true));
            HxMainMenu.gembuffOpen = Runtime.toBool(Runtime.getField(_v, "gembuff", 553352674, true));
            HxMainMenu.escortOpen = Runtime.toBool(Runtime.getField(_v, "escort", 1524950236, true));
            HxMainMenu.mazeOpen = Runtime.toBool(Runtime.getField(_v, "maze", 1213613823, true));
            HxMainMenu.soulOpen = Runtime.toBool(Runtime.getField(_v, "soul", 1280846323, true));
            this.matchOpen = Runtime.toBool(Runtime.getField(_v, "match", 52644165, true));
            HxMainMenu.failureOpen = Runtime.toBool(Runtime.getField(_v, "powerful", 360255832, true));
            this.callgeneralOpen = Runtime.toBool(Runtime.getField(_v, "callgeneral", 129417802, true));
            this.ghostspaceOpen = Runtime.toBool(Runtime.getField(_v, "ghostspace", 1842945815, true));
            this.magicalOpen = Runtime.toBool(Runtime.getField(_v, "magical", 289024856, true));
            object activityData = new haxe.lang.DynamicObject(new Array<int>(new int[]{  }), new Array<object>(new object[]{  }), new Array<int>(new int[]{  }), new Array<double>(new double[]{  }));
            // The keys arrive in lower case and are forwarded under capitalised names.
            Runtime.setField(activityData, "IGame", 930642139, Runtime.getField(_v, "igame", 963763419, true));
            Runtime.setField(activityData, "Recharge", 1905656455, Runtime.getField(_v, "recharge", 400836199, true));
            Runtime.setField(activityData, "Appstore", 54619072, Runtime.getField(_v, "appstore", 697282464, true));
            this.mainMenuOut(6, activityData);
        }
        ;
    }
    
    /// <summary>
    /// Resets working state. It creates empty buff, menu, queue and flash lists, turns every open
    /// switch on and sets mark to 0. BuffArr and PropArr are not created here; they come from the
    /// buff loads. Calling it again drops queued flashes and menu keys.
    /// </summary>
    public virtual void init() {
        this.openArr = new Array<object>(new object[]{});
        this.BuffDrug = new Array<object>(new object[]{});
        this.ObjArr = new Array<object>(new object[]{});
        this.TimeArr = new Array<object>(new object[]{});
        this.ObjPropArr = new Array<object>(new object[]{});
        this.TimePropArr = new Array<object>(new object[]{});
        // The switches default to open, so until setButtonStatus arrives, event_in lets every
        // switch-checked panel through.
        HxMainMenu.heroOpen = true;
        HxMainMenu.loyOpen = true;
        HxMainMenu.lineupOpen = true;
        HxMainMenu.industryOpen = true;
        HxMainMenu.rankOpen = true;
        HxMainMenu.backpackOpen = true;
        HxMainMenu.strengthOpen = true;
        HxMainMenu.hangupOpen = true;
        HxMainMenu.gangOpen = true;
        HxMainMenu.rankingOpen = true;
        HxMainMenu.tattooOpen = true;
        HxMainMenu.battleOpen = true;
        HxMainMenu.sweepOpen = true;
        HxMainMenu.slaveOpen = true;
        HxMainMenu.taskdailyOpen = true;
        HxMainMenu.taskloopOpen = true;
        HxMainMenu.activityOpen = true;
        HxMainMenu.mammonOpen = true;
        HxMainMenu.storeOpen = true;
        HxMainMenu.gemOpen = true;
        HxMainMenu.guessnumOpen = true;
        HxMainMenu.suppressOpen = true;
        HxMainMenu.signinOpen = true;
        HxMainMenu.opengiftOpen = true;
        HxMainMenu.onlinegiftOpen = true;
        HxMainMenu.tuanOpen = true;
        HxMainMenu.drugsoulOpen = true;
        HxMainMenu.drugheartOpen = true;
        HxMainMenu.knightOpen = true;
        HxMainMenu.gembuffOpen = true;
        HxMainMenu.escortOpen = true;
        HxMainMenu.mazeOpen = true;
        HxMainMenu.soulOpen = true;
        this.matchOpen = true;
        HxMainMenu.failureOpen = true;
        this.magicalOpen = true;
        this.ghostspaceOpen = true;
        this.callgeneralOpen = true;
        // With mark back at 0, flashes queue again and pushMenu has to climb to 4 once more before
        // the menu is built.
        this.mark = 0;
        this.open = new Array<object>(new object[]{});
        this.flashArr = new Array<object>(new object[]{});
    }
    
    /// <summary>
    /// Numeric dynamic writes. Only root and mark are handled here; other hashes go to the base
    /// class.
    /// </summary>
    public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
        switch (hash) {
            case 1269755426:
            {
                return Runtime.toDouble(this.root = ((double) (value) ));
            }
            
            case 1213612045:
            {
                return (this.mark = ((int) (value) ));
            }
            
            default:
            {
                return base.__hx_setField_f(field, hash, value, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Dynamic writes keyed by field hash, covering the instance fields. The static switches cannot
    /// be reached this way, and unknown hashes fall through to the base class.
    /// </summary>
    public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
        switch (hash) {
            case 1269755426:
            {
                return this.root = ((object) (value) );
            }
            
            case 3080111:
            {
                return this.matchOpen = Runtime.toBool(value);
            }
            
            case 1358686018:
            {
                return this.magicalOpen = Runtime.toBool(value);
            }
            
            case 756622977:
            {
                return this.ghostspaceOpen = Runtime.toBool(value);
            }
            
            case 661905204:
            {
                return this.callgeneralOpen = Runtime.toBool(value);
            }
            
            case 1076276407:
            {
                return this.openArr = ((Array) (value) );
            }
            
            case 432680593:
            {
                return this.flashArr = ((Array) (value) );
            }
            
            case 1893733619:
            {
                return this.BuffDrug = ((Array) (value) );
            }
            
            case 1213612045:
            {
                return (this.mark = Runtime.toInt(value));
            }
            
            case 1236534218:
            {
                return this.open = ((Array) (value) );
            }
            
            case 1236840138:
            {
                return this.ObjArr = ((Array) (value) );
            }
            
            case 639981620:
            {
                return this.TimeArr = ((Array) (value) );
            }
            
            case 224440167:
            {
                return this.ObjPropArr = ((Array) (value) );
            }
            
            case 1347376593:
            {
                return this.TimePropArr = ((Array) (value) );
            }
            
            case 1192771166:
            {
                return this.PropArr = ((Array) (value) );
            }
            
            case 2126936622:
            {
                return this.BuffArr = ((Array) (value) );
            }
            
            default:
            {
                return base.__hx_setField(field, hash, value, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Dynamic reads. Data fields return their value, and method names return a Closure bound to
    /// this so the method can be called later through __hx_invokeField.
    /// </summary>
    public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
        switch (hash) {
            case 1169898256:
            {
                return new haxe.lang.Closure(this, "init", 1169898256);
            }
            
            case 1269755426:
            {
                return this.root;
            }
            
            case 3080111:
            {
                return this.matchOpen;
            }
            
            case 1358686018:
            {
                return this.magicalOpen;
            }
            
            case 756622977:
            {
                return this.ghostspaceOpen;
            }
            
            case 661905204:
            {
                return this.callgeneralOpen;
            }
            
            case 1076276407:
            {
                return this.openArr;
            }
            
            case 1282380166:
            {
                return new haxe.lang.Closure(this, "setButtonStatus", 1282380166);
            }
            
            case 1531082998:
            {
                return new haxe.lang.Closure(this, "mainMenuOut", 1531082998);
            }
            
            case 1321435183:
            {
                return new haxe.lang.Closure(this, "mainGangBuffOut", 1321435183);
            }
            
            case 1088435754:
            {
                return new haxe.lang.Closure(this, "event_in", 1088435754);
            }
            
            case 432680593:
            {
                return this.flashArr;
            }
            
            case 1470990047:
            {
                return new haxe.lang.Closure(this, "MenuButtonFlash", 1470990047);
            }
            
            case 439309725:
            {
                return new haxe.lang.Closure(this, "MenuFlashOut", 439309725);
            }
            
            case 1858597087:
            {
                return new haxe.lang.Closure(this, "LevelUp", 1858597087);
            }
            
            case 215203718:
            {
                return new haxe.lang.Closure(this, "chargeButton", 215203718);
            }
            
            case 1893733619:
            {
                return this.BuffDrug;
            }
            
            case 1335876244:
            {
                return new haxe.lang.Closure(this, "addDrugBuff", 1335876244);
            }
            
            case 749354432:
            {
                return new haxe.lang.Closure(this, "cameraCloseOrOpen", 749354432);
            }
            
            case 1213612045:
            {
                return this.mark;
            }
            
            case 1236534218:
            {
                return this.open;
            }
            
            case 390756505:
            {
                return new haxe.lang.Closure(this, "pushMenu", 390756505);
            }
            
            case 881116471:
            {
                return new haxe.lang.Closure(this, "checkMenuInit", 881116471);
            }
            
            case 173567938:
            {
                return new haxe.lang.Closure(this, "flashButton", 173567938);
            }
            
            case 762473643:
            {
                return new haxe.lang.Closure(this, "checkgray", 762473643);
            }
            
            case 1705814583:
            {
                return new haxe.lang.Closure(this, "checkNewMenu", 1705814583);
            }
            
            case 944129524:
            {
                return new haxe.lang.Closure(this, "UICreated", 944129524);
            }
            
            case 1496495465:
            {
                return new haxe.lang.Closure(this, "NewMenuOpen", 1496495465);
            }
            
            case 1473302150:
            {
                return new haxe.lang.Closure(this, "SignMenuOpen", 1473302150);
            }
            
            case 32166734:
            {
                return new haxe.lang.Closure(this, "MatchMenuOpen", 32166734);
            }
            
            case 1316815289:
            {
                return new haxe.lang.Closure(this, "DataReady", 1316815289);
            }
            
            case 39356816:
            {
                return new haxe.lang.Closure(this, "ShowBuff", 39356816);
            }
            
            case 1106357586:
            {
                return new haxe.lang.Closure(this, "TimeRunning", 1106357586);
            }
            
            case 1692917533:
            {
                return new haxe.lang.Closure(this, "DDrugTimeOut", 1692917533);
            }
            
            case 375083623:
            {
                return new haxe.lang.Closure(this, "DDrugBuffInit", 375083623);
            }
            
            case 2069332044:
            {
                return new haxe.lang.Closure(this, "SendCodeTimeOut", 2069332044);
            }
            
            case 428745304:
            {
                return new haxe.lang.Closure(this, "SendCodeDrugBuffInit", 428745304);
            }
            
            case 769441067:
            {
                return new haxe.lang.Closure(this, "SendCodePropsInit", 769441067);
            }
            
            case 713313407:
            {
                return new haxe.lang.Closure(this, "DPropsBuff", 713313407);
            }
            
            case 1144481289:
            {
                return new haxe.lang.Closure(this, "getDrugBuff", 1144481289);
            }
            
            case 990629324:
            {
                return new haxe.lang.Closure(this, "getPropBuff", 990629324);
            }
            
            case 1236840138:
            {
                return this.ObjArr;
            }
            
            case 639981620:
            {
                return this.TimeArr;
            }
            
            case 224440167:
            {
                return this.ObjPropArr;
            }
            
            case 1347376593:
            {
                return this.TimePropArr;
            }
            
            case 1192771166:
            {
                return this.PropArr;
            }
            
            case 2126936622:
            {
                return this.BuffArr;
            }
            
            default:
            {
                return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Numeric reads of root and mark; every other hash goes to the base class.
    /// </summary>
    public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
        switch (hash) {
            case 1269755426:
            {
                return Runtime.toDouble(this.root);
            }
            
            case 1213612045:
            {
                return ((double) (this.mark) );
            }
            
            default:
            {
                return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Dynamic calls by hash, converting each argument from dynargs. checkgray, getDrugBuff and
    /// getPropBuff return their result, while the rest leave the switch and return null.
    /// </summary>
    public override object __hx_invokeField(string field, int hash, Array dynargs) {
        switch (hash) {
            case 1169898256:
            {
                this.init();
            }
            break;
            
            case 1282380166:
            {
                this.setButtonStatus(dynargs[0]);
            }
            break;
            
            case 1531082998:
            {
                this.mainMenuOut(Runtime.toInt(dynargs[0]), dynargs[1]);
            }
            break;
            
            case 1321435183:
            {
                this.mainGangBuffOut(Runtime.toInt(dynargs[0]), dynargs[1]);
            }
            break;
            
            case 1088435754:
            {
                this.event_in(dynargs[0]);
            }
            break;
            
            case 1470990047:
            {
                this.MenuButtonFlash(Runtime.toInt(dynargs[0]), Runtime.toBool(dynargs[1]));
            }
            break;
            
            case 439309725:
            {
                this.MenuFlashOut(dynargs[0]);
            }
            break;
            
            case 1858597087:
            {
                this.LevelUp(dynargs[0]);
            }
            break;
            
            case 215203718:
            {
                this.chargeButton(Runtime.toInt(dynargs[0]), Runtime.toString(dynargs[1]));
            }
            break;
            
            case 1335876244:
            {
                this.addDrugBuff(dynargs[0]);
            }
            break;
            
            case 749354432:
            {
                this.cameraCloseOrOpen(Runtime.toString(dynargs[0]));
            }
            break;
            
            case 390756505:
            {
                this.pushMenu(Runtime.toInt(dynargs[0]), Runtime.toString(dynargs[1]));
            }
            break;
            
            case 881116471:
            {
                this.checkMenuInit();
            }
            break;
            
            case 173567938:
            {
                this.flashButton();
            }
            break;
            
            case 762473643:
            {
                return this.checkgray(Runtime.toString(dynargs[0]));
            }
            
            case 1705814583:
            {
                this.checkNewMenu();
            }
            break;
            
            case 944129524:
            {
                this.UICreated(dynargs[0]);
            }
            break;
            
            case 1496495465:
            {
                this.NewMenuOpen();
            }
            break;
            
            case 1473302150:
            {
                this.SignMenuOpen();
            }
            break;
            
            case 32166734:
            {
                this.MatchMenuOpen();
            }
            break;
            
            case 1316815289:
            {
                this.DataReady(dynargs[0]);
            }
            break;
            
            case 39356816:
            {
                this.ShowBuff();
            }
            break;
            
            case 1106357586:
            {
                this.TimeRunning(Runtime.toInt(dynargs[0]));
            }
            break;
            
            case 1692917533:
            {
                this.DDrugTimeOut(dynargs[0]);
            }
            break;
            
            case 375083623:
            {
                this.DDrugBuffInit(dynargs[0]);
            }
            break;
            
            case 2069332044:
            {
                this.SendCodeTimeOut(Runtime.toString(dynargs[0]));
            }
            break;
            
            case 428745304:
            {
                this.SendCodeDrugBuffInit();
            }
            break;
            
            case 769441067:
            {
                this.SendCodePropsInit();
            }
            break;
            
            case 713313407:
            {
                this.DPropsBuff(dynargs[0]);
            }
            break;
            
            case 1144481289:
            {
                return this.getDrugBuff(Runtime.toString(dynargs[0]));
            }
            
            case 990629324:
            {
                return this.getPropBuff(Runtime.toString(dynargs[0]));
            }
            
            default:
            {
                return base.__hx_invokeField(field, hash, dynargs);
            }
            
        }
        return null;
    }
    
    /// <summary>
    /// Adds the names of all sixteen instance fields before the base class adds its own. Static
    /// fields are not listed.
    /// </summary>
    public override void __hx_getFields(Array<object> baseArr) {
        baseArr.push("root");
        baseArr.push("matchOpen");
        baseArr.push("magicalOpen");
        baseArr.push("ghostspaceOpen");
        baseArr.push("callgeneralOpen");
        baseArr.push("openArr");
        baseArr.push("flashArr");
        baseArr.push("BuffDrug");
        baseArr.push("mark");
        baseArr.push("open");
        baseArr.push("ObjArr");
        baseArr.push("TimeArr");
        baseArr.push("ObjPropArr");
        baseArr.push("TimePropArr");
        baseArr.push("PropArr");
        baseArr.push("BuffArr");
        base.__hx_getFields(baseArr);
    }
    
}
