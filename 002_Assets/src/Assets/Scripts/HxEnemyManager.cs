/*
 * Collects the enemy side of a pending battle in one lazily created shared instance and builds the
 * payload that HxAgainstInfo receives through BattleOut. getPoint stores the mode in mark (1 to 4)
 * and asks HxDataManager for an enemy group. getEnemyGroup takes a group grid, keeps it, gathers
 * its enemy ids and requests the enemy records. DataReady handles each finished load by its Id: it
 * stores samples and skills, and for mark 1 it may request reward text before it calls BattleOut.
 * getAgaintInfo reads the fields set by these steps, so it gives useful output only after that
 * sequence; the other methods format labels and strengthening text, and the __hx_ overrides expose
 * the members to the dynamic runtime by hash.
 */
using Runtime = haxe.lang.Runtime;

public class HxEnemyManager : haxe.lang.HxObject {
    /// <summary>
    /// Shared instance that instance() hands out. It stays null until the first call creates it.
    /// </summary>
    public static HxEnemyManager m_instance;
    /// <summary>
    /// Name copied into the payload by getAgaintInfo. getPoint takes it from po.playerName for mark
    /// 1 and from po.nodeName for mark 4.
    /// </summary>
    public string firstPassName;
    /// <summary>
    /// Enemy ids from the grid cells that are not "[]", in row-major order, with duplicates kept.
    /// getEnemyGroup rebuilds this list on each call and setenemyPower walks it.
    /// </summary>
    public Array<object> enemyArr;
    /// <summary>
    /// Reward key resolved by getPoint for mark 1 from the point's rewards JSON at the chosen
    /// difficulty. DataReady sends it to loadRewardsByIds.
    /// </summary>
    public string rewardId;
    /// <summary>
    /// Reward or drop text for mark 1. __hx_ctor starts it empty. getPoint sets it to a text entry
    /// when dropIcon is 0, or empties it on the rewards branch. DataReady overwrites it with
    /// getRewards output, and it uses an empty value to decide that rewards must be loaded before
    /// BattleOut.
    /// </summary>
    public string chaptersfall;
    /// <summary>
    /// Sum of HxConstant.calFightPower over every enemy sample matched by setenemyPower.
    /// getAgaintInfo reports it as a string for marks 1 and 4.
    /// </summary>
    public int enemyPower;
    /// <summary>
    /// Skill records delivered by a LOAD_Skill_ID event. getEnemySkill searches them by id.
    /// </summary>
    public Array enemySkill;
    /// <summary>
    /// For mark 2 this is a hero SO from HxDataManager.getHeroSO, read by field name. For mark 3 it
    /// is a Hx_Hero_HeroModel, and getAgaintInfo and the strengthening helpers cast it to that
    /// type.
    /// </summary>
    public object heroSO;
    public string juyiHeroid;
    /// <summary>
    /// Selects the battle mode for every later step. Only the values 1 to 4 have branches; any
    /// other value skips all mode-specific work.
    /// </summary>
    public int mark;
    /// <summary>
    /// Receiver of the INIT and SHOW calls. It must be assigned before DataReady handles enemy or
    /// reward data, because those branches call BattleOut on it.
    /// </summary>
    public HxAgainstInfo against;
    /// <summary>
    /// Enemy grid kept by getEnemyGroup. Each of its 3 rows is read with __get, and each cell is
    /// either "[]" or a "|"-separated string whose first part is an enemy id.
    /// </summary>
    public object enemygroup;
    /// <summary>
    /// Enemy records returned by the enemy load. setenemyPower, getLineupEnemy and getEnemyAttById
    /// match them on their id field, and getAgaintInfo reads the level from the first entry.
    /// </summary>
    public Array enemysample;
    public HxEnemyManager() {
        // Runs the shared initialisation so that chaptersfall starts as an empty string, not null.
        HxEnemyManager.__hx_ctor(this);
    }
    /// <summary>
    /// Does not run __hx_ctor, so chaptersfall keeps the default null. __hx_createEmpty uses this
    /// constructor.
    /// </summary>
    public HxEnemyManager(haxe.lang.EmptyObject empty) {
    }
    public static void __hx_ctor(HxEnemyManager __temp_me100) {
        unchecked {
            // DataReady's mark 1 path compares chaptersfall with string.Empty. Starting empty
            // therefore means rewards still have to be resolved.
            __temp_me100.chaptersfall = string.Empty;
            __temp_me100.enemyPower = 0;
        }
    }
    public static HxEnemyManager instance() {
        unchecked {
            // Created on first use and then reused, so every caller of instance() shares mark,
            // enemysample and the other fields.
            if (( HxEnemyManager.m_instance == null )) {
                HxEnemyManager.m_instance = new HxEnemyManager();
            }
            return HxEnemyManager.m_instance;
        }
    }
    public static object __hx_createEmpty() {
        unchecked {
            return new HxEnemyManager(haxe.lang.EmptyObject.EMPTY);
        }
    }
    public static object __hx_create(Array arr) {
        unchecked {
            // The arr argument is ignored. The object always goes through the normal constructor
            // and __hx_ctor.
            return new HxEnemyManager();
        }
    }
    /// <summary>
    /// Single handler for finished data loads. It branches on EventThingsName.Id. Enemy data
    /// triggers the mode-specific battle setup, skill data is only stored, and reward data tagged
    /// "Point" completes the mark 1 setup. Events with any other Id are ignored.
    /// </summary>
    public virtual  void DataReady(object _v) {
        unchecked {
            // The Id field read here has the same field hash (16379) as the Id field put into the
            // request objects that this class passes to HxDataManager.
            object ID = Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true);
            if (Runtime.eq(ID, (object) HxDataManager.LOAD_Enemy_ID)) {
                // Replaces the samples wholesale. Every lookup by id after this point sees only
                // this batch.
                this.enemysample = (Array) Runtime.getField(_v, "EventParam", 811699763, true);
                // Mark 1 computes enemyPower before anything is sent, because getAgaintInfo
                // reports it in this mode.
                if (( this.mark == 1 )) {
                    this.setenemyPower();
                    // When chaptersfall is empty, the reward text is not known yet. The battle is
                    // shown later from the LOAD_RewardByIds branch, not here.
                    if (string.Equals(this.chaptersfall, string.Empty)) {
                        // The request object carries Mark "Point" and Id LOAD_RewardByIds. These
                        // are the two fields the reward branch below checks on EventThingsName
                        // before it continues.
                        HxDataManager.instance().loadRewardsByIds(new haxe.lang.DynamicObject(new Array<int>(new int[]{858745901}), new Array<object>(new object[]{"Point"}), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_RewardByIds})), new Array<object>(new object[]{this.rewardId}));
                    }
                    else {
                        // INIT gets the full payload from getAgaintInfo first. SHOW follows with a
                        // null payload.
                        this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.BATTLE_INIT_ID, true), this.getAgaintInfo());
                        this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.BATTLE_SHOW_ID, true), null);
                    }
                }
                else {
                    // Modes 2 and 3 do not call setenemyPower, so enemyPower and enemySkill are
                    // left as they were for these modes.
                    if (( this.mark == 2 )) {
                        this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.JUYI_INIT_ID, true), this.getAgaintInfo());
                        this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.JUYI_SHOW_ID, true), null);
                    }
                    else {
                        if (( this.mark == 3 )) {
                            this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.QIANGHUA_INIT_ID, true), this.getAgaintInfo());
                            this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.QIANGHUA_SHOW_ID, true), null);
                        }
                        else {
                            if (( this.mark == 4 )) {
                                // Mark 4 computes enemyPower like mark 1 but never loads rewards.
                                // It goes straight to INIT and SHOW.
                                this.setenemyPower();
                                this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.BATTLE_INIT_ID, true), this.getAgaintInfo());
                                this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.BATTLE_SHOW_ID, true), null);
                            }
                        }
                    }
                }
            }
            else if (Runtime.eq(ID, (object) HxDataManager.LOAD_Skill_ID)) {
                // Stored whatever Mark the request carried. setenemyPower tags its request
                // "enemy", and that tag is not checked here.
                this.enemySkill = (Array) Runtime.getField(_v, "EventParam", 811699763, true);
            }
            else {
                if (Runtime.eq(ID, (object) HxDataManager.LOAD_RewardByIds)) {
                    if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, true), "Point")) {
                        // Takes the first element of EventParam, reads its randoms JSON string and
                        // turns it through getRewards into display text. That text becomes
                        // chaptersfall before the payload is built.
                        this.chaptersfall = this.getRewards(Runtime.toString(Runtime.getField(Runtime.callField(Runtime.getField(_v, "EventParam", 811699763, true), "__get", 1915412854, (Array) new Array<object>(new object[]{0})), "randoms", 1705943312, true)));
                        this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.BATTLE_INIT_ID, true), this.getAgaintInfo());
                        this.against.BattleOut(new haxe.lang.Null<int>(HxAgainstInfo.BATTLE_SHOW_ID, true), null);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Recomputes enemyPower from scratch and requests the skills of the listed enemies. Each id in
    /// enemyArr is compared against every loaded sample, and each match adds its fight power. An
    /// enemy placed in two cells therefore counts twice: two cells of power 100 give 200.
    /// </summary>
    public virtual  void setenemyPower() {
        unchecked {
            Array<object> SkillArr = new Array<object>(new object[0]);
            // The reset makes repeated calls give the same total instead of adding to the previous
            // one.
            this.enemyPower = 0;
            object cEnemy;
            int enemyIndex = 0;
            int enemyCount = this.enemyArr.length;
            while (( enemyIndex < enemyCount )) {
                int i = enemyIndex++;
                // A fresh empty object for each enemy, so a skill from the previous enemy is never
                // carried over.
                cEnemy = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
                int sampleIndex = 0;
                // The length is read dynamically because enemysample is held as an untyped Array.
                int sampleCount = (int) Runtime.getField_f((object) this.enemysample, "length", 520590566, true);
                while (( sampleIndex < sampleCount )) {
                    int j = sampleIndex++;
                    // The id from enemyArr is turned into a string before the comparison with the
                    // sample's id field.
                    if (Runtime.eq(Runtime.toString(this.enemyArr[i]), Runtime.getField(this.enemysample[j], "id", 23515, true))) {
                        // The scan has no break. If the sample list holds the same id more than
                        // once, each copy adds power and the last one supplies the skill.
                        cEnemy = this.enemysample[j];
                        // Only attack, defense, hp and speed feed the power formula. The five
                        // remaining numeric arguments are zero and the last is 1.
                        this.enemyPower += HxConstant.calFightPower(Runtime.toInt(Runtime.getField(cEnemy, "attack", 1611660232, true)), Runtime.toInt(Runtime.getField(cEnemy, "defense", 509831552, true)), Runtime.toInt(Runtime.getField(cEnemy, "hp", 23304, true)), Runtime.toInt(Runtime.getField(cEnemy, "speed", 23697287, true)), 0, 0, 0, 0, 0, new haxe.lang.Null<int>(1, true));
                    }
                }
                // One skill entry is pushed per enemy slot, in the same order as enemyArr.
                SkillArr.push(Runtime.getField(cEnemy, "skill", 2115933585, true));
            }
            // Tagged Mark "enemy" with Id LOAD_Skill_ID. DataReady stores the result in
            // enemySkill.
            HxDataManager.instance().loadSkillByIds(new haxe.lang.DynamicObject(new Array<int>(new int[]{858745901}), new Array<object>(new object[]{"enemy"}), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_Skill_ID})), SkillArr);
        }
    }
    /// <summary>
    /// Turns a JSON array of objects with a code field into one display line. Each code is resolved
    /// through HxDataManager.getItemSO and appended as a quality colour label, a space and the item
    /// name, with no separator between items. An empty array returns only the fixed markup prefix.
    /// </summary>
    public virtual  string getRewards(string ran) {
        unchecked {
            Array tray = (Array) haxe.Json.parse(ran);
            // Fixed markup prefix that starts every result.
            string str = "<s:0.05><c:ffffff>";
            int itemIndex = 0;
            int itemCount = (int) Runtime.getField_f((object) tray, "length", 520590566, true);
            while (( itemIndex < itemCount )) {
                int i = itemIndex++;
                // Looks up the item record for this entry. Its quality picks the label colour and
                // its name is the shown text.
                object ro = HxDataManager.instance().getItemSO(Runtime.toString(Runtime.getField(tray[i], "code", 1103409453, true)));
                str = Runtime.concat(str, Runtime.concat(Runtime.concat(HxConstant.getLabelColorbyIndex(Runtime.toInt(Runtime.getField(ro, "quality", 1145832639, true))), " "), Std.@string(Runtime.getField(ro, "name", 1224700491, true))));
            }
            return str;
        }
    }
    /// <summary>
    /// Returns string.Empty for any input, so the legend-strategy slot in the mark 2 payload is
    /// always empty.
    /// </summary>
    public virtual  string getLegendStrategy(string str) {
        unchecked {
            return string.Empty;
        }
    }
    /// <summary>
    /// Builds four pieces of text from heroSO.strengthenPro (p). With p = 2 the result is text 823
    /// with $X$ set to 2 and a newline, then text 824 followed by "30% ", then text 825 with $X$
    /// set to 4 and a newline, then text 826 with $X$ set to the geste value of strength map entry
    /// 2.
    /// </summary>
    public virtual  string getStrengthenHeroStr() {
        unchecked {
            string str = string.Empty;
            int strengthenPro = Runtime.toInt(Runtime.getField(this.heroSO, "strengthenPro", 1693229347, true));
            str = Runtime.concat(str, Runtime.concat(HxTEXT.OneString(823).Replace("$X$", Std.@string((object) strengthenPro)), "\n"));
            // The percentage is (p + 1) * 10, so p = 0 gives 10 and p = 4 gives 50.
            str = Runtime.concat(str, Runtime.concat(Runtime.concat(HxTEXT.OneString(824), Runtime.toString((object) (( strengthenPro + 1 ) * 10))), "% "));
            str = Runtime.concat(str, Runtime.concat(HxTEXT.OneString(825).Replace("$X$", Std.@string((object) ( strengthenPro + 2 ))), "\n"));
            // Index p of getStengthMap must exist, or the __get call on the map fails.
            str = Runtime.concat(str, HxTEXT.OneString(826).Replace("$X$", Runtime.toString(Runtime.getField(Runtime.callField(Runtime.callField(this.heroSO, "getStengthMap", 10501825, (Array) null), "__get", 1915412854, (Array) new Array<object>(new object[]{strengthenPro})), "geste", 291501382, true))));
            return str;
        }
    }
    /// <summary>
    /// Fills text 822 with two values. "$X" becomes the geste of the strength map entry at the
    /// hero's strengthenPro, and "$Y" becomes the geste value from HxRoleUser.
    /// </summary>
    public virtual  string showStrengthTip() {
        unchecked {
            return HxTEXT.OneString(822).Replace("$X", Std.@string(Runtime.getField(Runtime.callField(Runtime.callField(this.heroSO, "getStengthMap", 10501825, (Array) null), "__get", 1915412854, (Array) new Array<object>(new object[]{Runtime.getField(this.heroSO, "strengthenPro", 1693229347, true)})), "geste", 291501382, true))).Replace("$Y", Std.@string((object) HxRoleUser.instance().getGeste()));
        }
    }
    /// <summary>
    /// Lists the attribute changes of the next strengthening step as "label: current -&gt; next"
    /// lines. The current values come from strength map entry spl - 1, or all zero when spl is 0.
    /// The next values come from entry spl. For example, spl 0 with healthMulti 5 in entry 0 gives
    /// a line of the health label, "0 -&gt; ", a green 5 and "&lt;n&gt;".
    /// </summary>
    public virtual  string getStrengthenHeroAttr(Hx_Hero_HeroModel heroModel) {
        unchecked {
            Array stengthmap = heroModel.getStengthMap();
            int spl = heroModel.strengthenPro;
            object cur = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
            object sir = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
            object atr = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
            string str = "<s:0.042>";
            // Level 0 has no previous map entry. The four multipliers are set to 0 so the
            // left-hand side still shows a value.
            if (( spl == 0 )) {
                Runtime.setField(cur, "healthMulti", 1457003581, (object) 0);
                Runtime.setField(cur, "attackMulti", 939870609, (object) 0);
                Runtime.setField(cur, "armorMulti", 1714642810, (object) 0);
                Runtime.setField(cur, "speedMulti", 1126414706, (object) 0);
            }
            else {
                // Entry spl - 1 holds the values reached at the current level, so the map is
                // indexed from the first step.
                cur = stengthmap[( spl - 1 )];
            }
            // Pairs of field name and display label, in the order health, attack, armor, speed.
            // The order of this array sets the line order of the output.
            Array<object> attrNames = new Array<object>(new object[]{new Array<object>(new object[]{"healthMulti", HxTEXT.OneString(817)}), new Array<object>(new object[]{"attackMulti", HxTEXT.OneString(818)}), new Array<object>(new object[]{"armorMulti", HxTEXT.OneString(819)}), new Array<object>(new object[]{"speedMulti", HxTEXT.OneString(820)})});
            // Entry spl must exist. At the last level, where no next entry exists, the Reflect
            // reads below have nothing valid to read.
            sir = stengthmap[spl];
            int attrIndex = 0;
            int attrCount = attrNames.length;
            while (( attrIndex < attrCount )) {
                int i = attrIndex++;
                atr = Reflect.@field(sir, Runtime.toString(((Array<object>) ((Array) attrNames[i]).cast<object>())[0]));
                // An attribute missing from the next entry gives null from Reflect.field and is
                // left out, so only the attributes that change are listed.
                if (( atr != null )) {
                    // The current value is printed in white and the next value in green. Each line
                    // ends with "<n>".
                    str = Runtime.concat(str, Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat(HxChat.WHITE, Runtime.toString(((Array<object>) ((Array) attrNames[i]).cast<object>())[1])), ": "), Std.@string(Reflect.@field(cur, Runtime.toString(((Array<object>) ((Array) attrNames[i]).cast<object>())[0])))), " -> "), HxChat.GREEN), Std.@string(atr)), "<n>"));
                }
            }
            return str;
        }
    }
    /// <summary>
    /// Shows text 827 followed by "p -&gt; " and p + 1 in green. For example, strengthenPro 3 gives
    /// "3 -&gt; " and a green 4.
    /// </summary>
    public virtual  string getStrengthenHeroLevel(Hx_Hero_HeroModel heroModel) {
        unchecked {
            return Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat(HxTEXT.OneString(827), Runtime.toString((object) heroModel.strengthenPro)), " -> "), HxChat.GREEN), Runtime.toString((object) ( heroModel.strengthenPro + 1 )));
        }
    }
    /// <summary>
    /// Builds the object passed with the INIT BattleOut call. Each mark adds its own section:
    /// chapter data and both powers for 1, a gather-hero section for 2, a strengthen-hero section
    /// for 3, node name and both powers for 4. Every mark then gets MyHeroInfo and EnemyHeroInfo.
    /// </summary>
    public virtual  object getAgaintInfo() {
        unchecked {
            // The two empty arrays sit under the hashes of EnemyHeroInfo and MyHeroInfo. Both are
            // overwritten at the end, so they act only as defaults.
            object infovojb = new haxe.lang.DynamicObject(new Array<int>(new int[]{630769616, 929467700}), new Array<object>(new object[]{new Array<object>(new object[0]), new Array<object>(new object[0])}), new Array<int>(new int[0]), new Array<double>(new double[0]));
            if (( this.mark == 1 )) {
                // Nested object holding firstPassName and chaptersfall. For mark 1, chaptersfall
                // is either the dropIcon text or the formatted rewards by this point.
                object ch = new haxe.lang.DynamicObject(new Array<int>(new int[]{1681708866, 2005054921}), new Array<object>(new object[]{this.firstPassName, this.chaptersfall}), new Array<int>(new int[0]), new Array<double>(new double[0]));
                Runtime.setField(infovojb, "ChapterInfo", 1510556283, ch);
                // Our side's power comes from HxRoleUser.getSumFightPower with an unset nullable
                // flag. The enemy's side is the enemyPower total, and both are sent as strings.
                Runtime.setField(infovojb, "MyPower", 1022041305, (object) Std.@string((object) HxRoleUser.instance().getSumFightPower(new haxe.lang.Null<bool>(default(bool), false))));
                Runtime.setField(infovojb, "EnemyPower", 2018404541, (object) Std.@string((object) this.enemyPower));
            }
            else {
                if (( this.mark == 2 )) {
                    // Mark 2 reads the hero SO through plain field access (nickName, quality,
                    // legendStrategy). Mark 3 below calls methods on a hero model for the same
                    // data.
                    object heroNickName = Runtime.getField(this.heroSO, "nickName", 117974926, true);
                    string heroColor = HxConstant.getEColorbyIndex(Runtime.toInt(Runtime.getField(this.heroSO, "quality", 1145832639, true)));
                    // Level and id come from the first enemy sample, so at least one sample must
                    // have loaded.
                    string heroLevel = Std.@string(Runtime.getField(this.enemysample[0], "level", 1919096196, true));
                    string legendStrategy = this.getLegendStrategy(Runtime.toString(Runtime.getField(this.heroSO, "legendStrategy", 381589088, true)));
                    object heroId = Runtime.getField(this.enemysample[0], "id", 23515, true);
                    // Values are stored under hashes, in hash order: colour, legend strategy,
                    // HeroId, nickname, HeroLevel.
                    object hgather = new haxe.lang.DynamicObject(new Array<int>(new int[]{679632617, 830938465, 1020878485, 1311175112, 1351156490}), new Array<object>(new object[]{heroColor, legendStrategy, heroId, heroNickName, heroLevel}), new Array<int>(new int[0]), new Array<double>(new double[0]));
                    Runtime.setField(infovojb, "GatherHeroInfo", 182638275, hgather);
                }
                else {
                    if (( this.mark == 3 )) {
                        object heroNickName = Runtime.callField(this.heroSO, "getNickName", 754707012, (Array) null);
                        string heroColor = HxConstant.getEColorbyIndex(Runtime.toInt(Runtime.callField(this.heroSO, "getQuality", 330140361, (Array) null)));
                        string heroLevel = Std.@string(Runtime.getField(this.enemysample[0], "level", 1919096196, true));
                        // The level line and the attribute lines are joined with "<n>".
                        // getStrengthenHeroStr adds the percentage and geste text as a separate
                        // value.
                        string strengthenInfo = Runtime.concat(Runtime.concat(this.getStrengthenHeroLevel((Hx_Hero_HeroModel) this.heroSO), "<n>"), this.getStrengthenHeroAttr((Hx_Hero_HeroModel) this.heroSO));
                        string strengthenStr = this.getStrengthenHeroStr();
                        object heroId = Runtime.getField(this.enemysample[0], "id", 23515, true);
                        object hgather = new haxe.lang.DynamicObject(new Array<int>(new int[]{601818600, 679632617, 971871932, 1020878485, 1311175112, 1351156490}), new Array<object>(new object[]{strengthenStr, heroColor, strengthenInfo, heroId, heroNickName, heroLevel}), new Array<int>(new int[0]), new Array<double>(new double[0]));
                        Runtime.setField(infovojb, "StrengthenHeroInfo", 1369557234, hgather);
                    }
                    else {
                        if (( this.mark == 4 )) {
                            // Mark 4 sends only the node name and the two power strings before the
                            // shared lineup fields.
                            Runtime.setField(infovojb, "NodeName", 1278119309, (object) this.firstPassName);
                            Runtime.setField(infovojb, "MyPower", 1022041305, (object) Std.@string((object) HxRoleUser.instance().getSumFightPower(new haxe.lang.Null<bool>(default(bool), false))));
                            Runtime.setField(infovojb, "EnemyPower", 2018404541, (object) Std.@string((object) this.enemyPower));
                        }
                    }
                }
            }
            // Our lineup comes from HxLineupControl. The enemy lineup is built from enemygroup and
            // enemysample by getLineupEnemy.
            Runtime.setField(infovojb, "MyHeroInfo", 929467700, (object) HxLineupControl.instance().getLineUpHeroSample());
            Runtime.setField(infovojb, "EnemyHeroInfo", 630769616, (object) this.getLineupEnemy());
            return infovojb;
        }
    }
    /// <summary>
    /// Linear search of enemySkill for the first record whose id equals id. It returns that
    /// record's name, or string.Empty when enemySkill has no match or is empty.
    /// </summary>
    public virtual  string getEnemySkill(string id) {
        unchecked {
            string skillName = string.Empty;
            int skillIndex = 0;
            int skillCount = (int) Runtime.getField_f((object) this.enemySkill, "length", 520590566, true);
            while (( skillIndex < skillCount )) {
                int i = skillIndex++;
                if (Runtime.eq(id, Runtime.getField(this.enemySkill[i], "id", 23515, true))) {
                    skillName = Runtime.toString(Runtime.getField(this.enemySkill[i], "name", 1224700491, true));
                    break;
                }
            }
            return skillName;
        }
    }
    /// <summary>
    /// Builds the detail view for one enemy, taken from the first sample whose id matches. When
    /// nothing matches, the result is an empty object with no fields.
    /// </summary>
    public virtual  object getEnemyAttById(string id, string _name) {
        unchecked {
            object att = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
            int sampleIndex = 0;
            int sampleCount = (int) Runtime.getField_f((object) this.enemysample, "length", 520590566, true);
            while (( sampleIndex < sampleCount )) {
                int i = sampleIndex++;
                if (Runtime.eq(id, Runtime.getField(this.enemysample[i], "id", 23515, true))) {
                    object et = this.enemysample[i];
                    Runtime.setField(att, "HeroId", 1020878485, (object) id);
                    Runtime.setField(att, "HeroName", 808064901, (object) _name);
                    // The level is shown with a "Lv." prefix. For example, level 12 becomes
                    // "Lv.12".
                    Runtime.setField(att, "HeroLevel", 1351156490, (object) Runtime.concat("Lv.", Std.@string(Runtime.getField(et, "level", 1919096196, true))));
                    Runtime.setField(att, "Color", 1569317187, (object) HxConstant.getEColorbyIndex(Runtime.toInt(Runtime.getField(et, "quality", 1145832639, true))));
                    // enemyPoint holds JSON text and is parsed into an object for HeadMap.
                    Runtime.setField(att, "HeadMap", 809973052, haxe.Json.parse(Runtime.toString(Runtime.getField(et, "enemyPoint", 26397928, true))));
                    Runtime.setField(att, "HpValue", 1055375145, (object) Std.@string(Runtime.getField(et, "hp", 23304, true)));
                    Runtime.setField(att, "AttackValue", 1033557609, (object) Std.@string(Runtime.getField(et, "attack", 1611660232, true)));
                    Runtime.setField(att, "DefenseValue", 239493617, (object) Std.@string(Runtime.getField(et, "defense", 509831552, true)));
                    Runtime.setField(att, "SpeedValue", 1530376842, (object) Std.@string(Runtime.getField(et, "speed", 23697287, true)));
                    // The rates JSON is parsed once and reused for the four derived values. Each
                    // value scales with the sample's level through getAttribute.
                    object rts = haxe.Json.parse(Runtime.toString(Runtime.getField(et, "rates", 1680093587, true)));
                    Runtime.setField(att, "HitValue", 1254725694, (object) Std.@string((object) this.getAttribute(rts, Runtime.toInt(Runtime.getField(et, "level", 1919096196, true)), 1)));
                    Runtime.setField(att, "EvasionValue", 2070839116, (object) Std.@string((object) this.getAttribute(rts, Runtime.toInt(Runtime.getField(et, "level", 1919096196, true)), 2)));
                    Runtime.setField(att, "CriticalValue", 1580274226, (object) Std.@string((object) this.getAttribute(rts, Runtime.toInt(Runtime.getField(et, "level", 1919096196, true)), 3)));
                    Runtime.setField(att, "BreakValue", 1649556050, (object) Std.@string((object) this.getAttribute(rts, Runtime.toInt(Runtime.getField(et, "level", 1919096196, true)), 4)));
                    // Skill1 is filled only in mode 1, where setenemyPower has requested the
                    // skills. In other modes the field is absent.
                    if (( this.mark == 1 )) {
                        Runtime.setField(att, "Skill1", 288931232, (object) this.getEnemySkill(Runtime.toString(Runtime.getField(this.enemysample[i], "skill", 2115933585, true))));
                    }
                    // Skill2 is added only when flank is the string "1". Its text is a fixed
                    // entry, not a skill looked up by id.
                    if (Runtime.eq(Runtime.getField(et, "flank", 42742104, true), "1")) {
                        Runtime.setField(att, "Skill2", 288931233, (object) HxTEXT.OneString(579));
                    }
                    // Stops at the first match, so duplicate ids in enemysample never overwrite
                    // earlier values.
                    break;
                }
            }
            return att;
        }
    }
    /// <summary>
    /// Scales one rate from obj by 100 and by the level, then truncates toward zero. id 1 reads
    /// hit, 2 reads dodgy, 3 reads critical and 4 reads fatal; any other id returns 0. For example,
    /// a rate of 0.25 at level 3 gives 75, and 0.125 at level 1 gives 12.5, stored as 12.
    /// </summary>
    public virtual  int getAttribute(object obj, int lv, int id) {
        unchecked {
            switch (id) {
                case 1:
                {
                    return (int) (Runtime.toDouble(Runtime.getField(obj, "hit", 5195347, true)) * 100d * lv);
                }
                
                
                case 2:
                {
                    return (int) (Runtime.toDouble(Runtime.getField(obj, "dodgy", 1572662507, true)) * 100d * lv);
                }
                
                
                case 3:
                {
                    return (int) (Runtime.toDouble(Runtime.getField(obj, "critical", 783813791, true)) * 100d * lv);
                }
                
                
                case 4:
                {
                    return (int) (Runtime.toDouble(Runtime.getField(obj, "fatal", 2069182468, true)) * 100d * lv);
                }
                
                
                default:
                {
                    return 0;
                }
                
            }
        }
    }
    /// <summary>
    /// Builds the short enemy card used in the lineup: name, HeadMap parsed from the sample's
    /// enemyPoint JSON, the given id, and the colour for its quality.
    /// </summary>
    public virtual  object getEnemyAtt(object obj, string na, string id) {
        unchecked {
            object att = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
            Runtime.setField(att, "HeroName", 808064901, (object) na);
            Runtime.setField(att, "HeadMap", 809973052, haxe.Json.parse(Runtime.toString(Runtime.getField(obj, "enemyPoint", 26397928, true))));
            Runtime.setField(att, "HeroId", 1020878485, (object) id);
            Runtime.setField(att, "Color", 1569317187, (object) HxConstant.getEColorbyIndex(Runtime.toInt(Runtime.getField(obj, "quality", 1145832639, true))));
            return att;
        }
    }
    /// <summary>
    /// Turns the 3x3 enemygroup into exactly nine slot objects in row-major order, whether or not
    /// the cells are filled. Each slot has IsUnlock true and TableId 1 to 9. Filled cells also get
    /// EquipHeroInfo from the matching sample.
    /// </summary>
    public virtual  Array getLineupEnemy() {
        unchecked {
            Array LineupHeros = new Array<object>(new object[0]);
            // TableId equals row * 3 + column + 1. For example, row 1 and column 2 give 6.
            int TableId = 1;
            int rowIndex = 0;
            while (( rowIndex < 3 )) {
                int X = rowIndex++;
                int columnIndex = 0;
                while (( columnIndex < 3 )) {
                    int Y = columnIndex++;
                    // A cell whose string form is "[]" counts as empty.
                    if (string.Equals(Runtime.toString(((Array<object>) ((Array) Runtime.callField(this.enemygroup, "__get", 1915412854, (Array) new Array<object>(new object[]{X}))).cast<object>())[Y]), "[]")) {
                        // An empty slot is built directly as EquipHeroInfo null, IsUnlock true and
                        // TableId as a number. The slot still takes its place in the list, so the
                        // positions stay aligned.
                        Runtime.callField((object) LineupHeros, "push", 1247875546, (Array) new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{219624504, 396884590}), new Array<object>(new object[]{null, true}), new Array<int>(new int[]{580763497}), new Array<double>(new double[]{TableId}))}));
                    }
                    else {
                        // The cell text is split on "|". Part 0 is the enemy id and an optional
                        // part 2 is a display name; part 1 is not read here. For example,
                        // "e1|x|Boss" gives id "e1" and name "Boss".
                        Array<object> HeroSample = (Array<object>) ((Array) Runtime.callField(((Array<object>) ((Array) Runtime.callField(this.enemygroup, "__get", 1915412854, (Array) new Array<object>(new object[]{X}))).cast<object>())[Y], "split", 24046298, (Array) new Array<object>(new object[]{"|"}))).cast<object>();
                        object curSample = new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[0]), new Array<double>(new double[0]));
                        Runtime.setField(curSample, "IsUnlock", 396884590, (object) true);
                        Runtime.setField(curSample, "TableId", 580763497, (object) TableId);
                        int sampleIndex = 0;
                        int sampleCount = (int) Runtime.getField_f((object) this.enemysample, "length", 520590566, true);
                        while (( sampleIndex < sampleCount )) {
                            int i = sampleIndex++;
                            // Samples are matched on the id from part 0. Without a matching
                            // sample, the slot keeps only IsUnlock and TableId.
                            if (Runtime.eq(Runtime.getField(this.enemysample[i], "id", 23515, true), Runtime.toString(HeroSample[0]))) {
                                // With fewer than three parts, or an empty third part, the
                                // sample's own name is shown.
                                if (( HeroSample.length < 3 || string.Equals(Runtime.toString(HeroSample[2]), string.Empty) )) {
                                    Runtime.setField(curSample, "EquipHeroInfo", 219624504, this.getEnemyAtt(this.enemysample[i], Runtime.toString(Runtime.getField(this.enemysample[i], "name", 1224700491, true)), Runtime.toString(HeroSample[0])));
                                }
                                else {
                                    // With exactly three parts and a non-empty third, that third
                                    // part replaces the sample name.
                                    if (( HeroSample.length == 3 )) {
                                        Runtime.setField(curSample, "EquipHeroInfo", 219624504, this.getEnemyAtt(this.enemysample[i], Runtime.toString(HeroSample[2]), Runtime.toString(HeroSample[0])));
                                    }
                                }
                                break;
                            }
                        }
                        Runtime.callField((object) LineupHeros, "push", 1247875546, (Array) new Array<object>(new object[]{curSample}));
                    }
                    // The counter also advances for empty cells, so the TableId always reflects
                    // the grid position.
                    TableId++;
                }
            }
            return LineupHeros;
        }
    }
    /// <summary>
    /// Keeps obj as enemygroup and collects the enemy id (part 0 of each "|"-split cell that is not
    /// "[]") into a new enemyArr, row by row. It then requests those enemies; DataReady receives
    /// them through LOAD_Enemy_ID.
    /// </summary>
    public virtual  void getEnemyGroup(object obj) {
        unchecked {
            // Replaces the list instead of appending, so ids from an earlier group never mix into
            // this one.
            this.enemyArr = new Array<object>(new object[0]);
            this.enemygroup = obj;
            int rowIndex = 0;
            while (( rowIndex < 3 )) {
                int X = rowIndex++;
                int columnIndex = 0;
                while (( columnIndex < 3 )) {
                    int Y = columnIndex++;
                    if (!string.Equals(Runtime.toString(((Array<object>) ((Array) Runtime.callField(obj, "__get", 1915412854, (Array) new Array<object>(new object[]{X}))).cast<object>())[Y]), "[]")) {
                        Array<object> enemyBattleInfo = (Array<object>) ((Array) Runtime.callField(((Array<object>) ((Array) Runtime.callField(obj, "__get", 1915412854, (Array) new Array<object>(new object[]{X}))).cast<object>())[Y], "split", 24046298, (Array) new Array<object>(new object[]{"|"}))).cast<object>();
                        // An id that appears in several cells is pushed once per cell. This is why
                        // setenemyPower counts such an enemy once for each cell.
                        this.enemyArr.push(Runtime.toString(enemyBattleInfo[0]));
                    }
                }
            }
            // This request carries only Id LOAD_Enemy_ID and no Mark. The enemy branch of
            // DataReady does not check Mark.
            HxDataManager.instance().loadEnemyById(new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_Enemy_ID})), this.enemyArr);
        }
    }
    /// <summary>
    /// Records the mode in mark and starts the load chain by requesting an enemy group. How the
    /// group id is found, and which extra state is set, depends on the mode. For mark 1 and mark 4,
    /// po is an object with named fields; for mark 2 and mark 3 it is converted to a string id.
    /// </summary>
    public virtual  void getPoint(int m, object po) {
        unchecked {
            this.mark = m;
            if (( this.mark == 1 )) {
                // The point record is looked up by po.point. It supplies dropIcon, rewards and
                // enemyGroups for this mode.
                object sample = HxDataManager.instance().getPointSO(Runtime.toString(Runtime.getField(po, "point", 1183822928, true)));
                this.firstPassName = Runtime.toString(Runtime.getField(po, "playerName", 734088780, true));
                // A dropIcon of 0 means a fixed text takes the place of reward text, and rewardId
                // is not set. Any other value clears chaptersfall so that DataReady loads the
                // rewards.
                if (Runtime.eq(Runtime.getField(sample, "dropIcon", 1800245064, true), (object) 0)) {
                    this.chaptersfall = HxTEXT.OneString(367);
                }
                else {
                    this.chaptersfall = string.Empty;
                    object rewards = haxe.Json.parse(Runtime.toString(Runtime.getField(sample, "rewards", 733865508, true)));
                    // Rewards are keyed by the difficulty value in string form, so each difficulty
                    // can name its own reward id.
                    this.rewardId = Runtime.toString(Reflect.@field(rewards, Runtime.toString(Runtime.getField(po, "difficulty", 1200508475, true))));
                }
                // enemyGroups is a JSON object keyed by difficulty, in the same way as rewards.
                // The entry for po.difficulty becomes the group id to load.
                object enemygroup = haxe.Json.parse(Runtime.toString(Runtime.getField(sample, "enemyGroups", 64655548, true)));
                HxDataManager.instance().loadEnemyGroupById(new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_EnemyGroup_ID})), Runtime.toString(Reflect.@field(enemygroup, Runtime.toString(Runtime.getField(po, "difficulty", 1200508475, true)))));
                // Guide listeners are notified after the load request. The second call uses the
                // value PARAMS_OPEN_PANEL, then "_" and the point id.
                HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
                HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_PANEL_LINEUP_TOLLGATE, Runtime.concat(Runtime.concat(Runtime.toString((object) HxGuideCondition.PARAMS_OPEN_PANEL), "_"), Std.@string(Runtime.getField(po, "point", 1183822928, true))));
                // Only while the current guide task is "guidTask:18", and the role hero's lineup
                // position is 0, is the lineup-guide step for "hero102" triggered.
                if (string.Equals(HxNewGuide.instance().CurTaskId(), "guidTask:18")) {
                    if (( Hx_Hero_HeroManager.instance().getRoleHero().hmodel.getLineupPos() == 0 )) {
                        HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_HERO_LINEUP, "hero102");
                    }
                }
            }
            else {
                if (( this.mark == 2 )) {
                    // Mark 2 resolves po as a hero id through HxDataManager.getHeroSO. The group
                    // to load is that hero's tollgateId.
                    this.heroSO = HxDataManager.instance().getHeroSO(Runtime.toString(po));
                    string heroSOTollgateId = Runtime.toString(Runtime.getField(this.heroSO, "tollgateId", 442182081, true));
                    HxDataManager.instance().loadEnemyGroupById(new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_EnemyGroup_ID})), heroSOTollgateId);
                    HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_PANEL_LEGEND_COPY_OPEN, po);
                }
                else {
                    if (( this.mark == 3 )) {
                        // Mark 3 uses the model of the player's hero with proto id po. The group
                        // comes from its getTollgateId method instead of a data field.
                        this.heroSO = Hx_Hero_HeroManager.instance().getHeroByProtoId(Runtime.toString(po)).hmodel;
                        string heroSOTollgateId = Runtime.toString(Runtime.callField(this.heroSO, "getTollgateId", 1993180663, (Array) null));
                        HxDataManager.instance().loadEnemyGroupById(new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_EnemyGroup_ID})), heroSOTollgateId);
                        HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_PANEL_LEGEND_COPY_OPEN, po);
                    }
                    else {
                        if (( this.mark == 4 )) {
                            // Mark 4 takes both the name and the group id directly from po. No
                            // point record or hero lookup is involved.
                            this.firstPassName = Runtime.toString(Runtime.getField(po, "nodeName", 1920782701, true));
                            HxDataManager.instance().loadEnemyGroupById(new haxe.lang.DynamicObject(new Array<int>(new int[0]), new Array<object>(new object[0]), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_EnemyGroup_ID})), Runtime.toString(Runtime.getField(po, "enemyGroup", 1425525719, true)));
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Clears the samples and skills. enemyArr, enemygroup, mark and the other fields are left
    /// unchanged.
    /// </summary>
    public virtual  void init() {
        unchecked {
            this.enemysample = new Array<object>(new object[0]);
            this.enemySkill = new Array<object>(new object[0]);
        }
    }
    /// <summary>
    /// Numeric path for setting fields by hash. Only enemygroup, mark, heroSO and enemyPower are
    /// handled here; mark and enemyPower truncate the double to int. Any other hash goes to the
    /// base class.
    /// </summary>
    public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
        unchecked {
            switch (hash) {
                case 1103780855:
                {
                    return Runtime.toDouble(this.enemygroup = value);
                }
                
                
                case 1213612045:
                {
                    return this.mark = (int) value;
                }
                
                
                case 138736406:
                {
                    return Runtime.toDouble(this.heroSO = value);
                }
                
                
                case 27092125:
                {
                    return this.enemyPower = (int) value;
                }
                
                
                default:
                {
                    return base.__hx_setField_f(field, hash, value, handleProperties);
                }
                
            }
        }
    }
    /// <summary>
    /// Sets any of the twelve instance fields by hash, converting the value to the field's type:
    /// ints through Runtime.toInt, strings through Runtime.toString, and arrays by cast. Unknown
    /// hashes go to the base class.
    /// </summary>
    public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
        unchecked {
            switch (hash) {
                case 1349015666:
                {
                    return this.enemysample = (Array) value;
                }
                
                
                case 1103780855:
                {
                    return this.enemygroup = value;
                }
                
                
                case 268284417:
                {
                    return this.against = (HxAgainstInfo) value;
                }
                
                
                case 1213612045:
                {
                    return this.mark = Runtime.toInt(value);
                }
                
                
                case 1529462800:
                {
                    return this.juyiHeroid = Runtime.toString(value);
                }
                
                
                case 138736406:
                {
                    return this.heroSO = value;
                }
                
                
                case 958508585:
                {
                    return this.enemySkill = (Array) value;
                }
                
                
                case 27092125:
                {
                    return this.enemyPower = Runtime.toInt(value);
                }
                
                
                case 1334147009:
                {
                    return this.chaptersfall = Runtime.toString(value);
                }
                
                
                case 443241770:
                {
                    return this.rewardId = Runtime.toString(value);
                }
                
                
                case 1678065913:
                {
                    // enemyArr is typed, so the untyped Array is first cast to Array<object>.
                    return this.enemyArr = (Array<object>) ((Array) value).cast<object>();
                }
                
                
                case 594977804:
                {
                    return this.firstPassName = Runtime.toString(value);
                }
                
                
                default:
                {
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
    }
    /// <summary>
    /// Reads by hash. Field hashes return the current value, and method hashes return a Closure
    /// bound to this instance, which can be invoked later through __hx_invokeField. Unmatched
    /// hashes go to the base class.
    /// </summary>
    public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
        unchecked {
            switch (hash) {
                case 1169898256:
                {
                    return new haxe.lang.Closure(this, "init", 1169898256);
                }
                
                
                case 1349015666:
                {
                    return this.enemysample;
                }
                
                
                case 1103780855:
                {
                    return this.enemygroup;
                }
                
                
                case 268284417:
                {
                    return this.against;
                }
                
                
                case 1213612045:
                {
                    return this.mark;
                }
                
                
                case 1529462800:
                {
                    return this.juyiHeroid;
                }
                
                
                case 138736406:
                {
                    return this.heroSO;
                }
                
                
                case 958508585:
                {
                    return this.enemySkill;
                }
                
                
                case 27092125:
                {
                    return this.enemyPower;
                }
                
                
                case 1334147009:
                {
                    return this.chaptersfall;
                }
                
                
                case 443241770:
                {
                    return this.rewardId;
                }
                
                
                case 1678065913:
                {
                    return this.enemyArr;
                }
                
                
                case 594977804:
                {
                    return this.firstPassName;
                }
                
                
                case 644269018:
                {
                    return new haxe.lang.Closure(this, "getPoint", 644269018);
                }
                
                
                case 829040653:
                {
                    return new haxe.lang.Closure(this, "getEnemyGroup", 829040653);
                }
                
                
                case 1167135619:
                {
                    return new haxe.lang.Closure(this, "getLineupEnemy", 1167135619);
                }
                
                
                case 167314799:
                {
                    return new haxe.lang.Closure(this, "getEnemyAtt", 167314799);
                }
                
                
                case 172428454:
                {
                    return new haxe.lang.Closure(this, "getAttribute", 172428454);
                }
                
                
                case 282463905:
                {
                    return new haxe.lang.Closure(this, "getEnemyAttById", 282463905);
                }
                
                
                case 362023519:
                {
                    return new haxe.lang.Closure(this, "getEnemySkill", 362023519);
                }
                
                
                case 1216829912:
                {
                    return new haxe.lang.Closure(this, "getAgaintInfo", 1216829912);
                }
                
                
                case 1240788394:
                {
                    return new haxe.lang.Closure(this, "getStrengthenHeroLevel", 1240788394);
                }
                
                
                case 2012548043:
                {
                    return new haxe.lang.Closure(this, "getStrengthenHeroAttr", 2012548043);
                }
                
                
                case 1486661469:
                {
                    return new haxe.lang.Closure(this, "showStrengthTip", 1486661469);
                }
                
                
                case 558828375:
                {
                    return new haxe.lang.Closure(this, "getStrengthenHeroStr", 558828375);
                }
                
                
                case 154289558:
                {
                    return new haxe.lang.Closure(this, "getLegendStrategy", 154289558);
                }
                
                
                case 2065656878:
                {
                    return new haxe.lang.Closure(this, "getRewards", 2065656878);
                }
                
                
                case 744791743:
                {
                    return new haxe.lang.Closure(this, "setenemyPower", 744791743);
                }
                
                
                case 1316815289:
                {
                    return new haxe.lang.Closure(this, "DataReady", 1316815289);
                }
                
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
    }
    public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
        unchecked {
            switch (hash) {
                case 1103780855:
                {
                    return Runtime.toDouble(this.enemygroup);
                }
                
                
                case 1213612045:
                {
                    return this.mark;
                }
                
                
                case 138736406:
                {
                    return Runtime.toDouble(this.heroSO);
                }
                
                
                case 27092125:
                {
                    return this.enemyPower;
                }
                
                
                default:
                {
                    return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
                }
                
            }
        }
    }
    /// <summary>
    /// Calls a method by hash with its arguments taken from dynargs in position order and converted
    /// to the parameter types. Methods that return values return them directly. The void methods
    /// break out of the switch and end with a null result.
    /// </summary>
    public override object __hx_invokeField(string field, int hash, Array dynargs) {
        unchecked {
            switch (hash) {
                case 1169898256:
                {
                    this.init();
                    break;
                }
                
                
                case 644269018:
                {
                    this.getPoint(Runtime.toInt(dynargs[0]), dynargs[1]);
                    break;
                }
                
                
                case 829040653:
                {
                    this.getEnemyGroup(dynargs[0]);
                    break;
                }
                
                
                case 1167135619:
                {
                    return this.getLineupEnemy();
                }
                
                
                case 167314799:
                {
                    return this.getEnemyAtt(dynargs[0], Runtime.toString(dynargs[1]), Runtime.toString(dynargs[2]));
                }
                
                
                case 172428454:
                {
                    return this.getAttribute(dynargs[0], Runtime.toInt(dynargs[1]), Runtime.toInt(dynargs[2]));
                }
                
                
                case 282463905:
                {
                    return this.getEnemyAttById(Runtime.toString(dynargs[0]), Runtime.toString(dynargs[1]));
                }
                
                
                case 362023519:
                {
                    return this.getEnemySkill(Runtime.toString(dynargs[0]));
                }
                
                
                case 1216829912:
                {
                    return this.getAgaintInfo();
                }
                
                
                case 1240788394:
                {
                    return this.getStrengthenHeroLevel((Hx_Hero_HeroModel) dynargs[0]);
                }
                
                
                case 2012548043:
                {
                    return this.getStrengthenHeroAttr((Hx_Hero_HeroModel) dynargs[0]);
                }
                
                
                case 1486661469:
                {
                    return this.showStrengthTip();
                }
                
                
                case 558828375:
                {
                    return this.getStrengthenHeroStr();
                }
                
                
                case 154289558:
                {
                    return this.getLegendStrategy(Runtime.toString(dynargs[0]));
                }
                
                
                case 2065656878:
                {
                    return this.getRewards(Runtime.toString(dynargs[0]));
                }
                
                
                case 744791743:
                {
                    this.setenemyPower();
                    break;
                }
                
                
                case 1316815289:
                {
                    this.DataReady(dynargs[0]);
                    break;
                }
                
                
                default:
                {
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            // Reached only by the void methods: init, getPoint, getEnemyGroup, setenemyPower and
            // DataReady.
            return null;
        }
    }
    /// <summary>
    /// Reports the names of all twelve instance fields, then appends the base class's fields. The
    /// static m_instance is not included.
    /// </summary>
    public override void __hx_getFields(Array<object> baseArr) {
        baseArr.push("enemysample");
        baseArr.push("enemygroup");
        baseArr.push("against");
        baseArr.push("mark");
        baseArr.push("juyiHeroid");
        baseArr.push("heroSO");
        baseArr.push("enemySkill");
        baseArr.push("enemyPower");
        baseArr.push("chaptersfall");
        baseArr.push("rewardId");
        baseArr.push("enemyArr");
        baseArr.push("firstPassName");
        base.__hx_getFields(baseArr);
    }
}
