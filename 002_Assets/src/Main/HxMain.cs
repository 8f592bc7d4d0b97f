/*
 * Every logic singleton is wired to MainMc as its root in init. The main menu opens in enterMain
 * only once init has run and the login answer has filled role, whichever comes second. Screen
 * events are routed by EventNode, local data by its request's Mark, and server answers by Code,
 * each to one handler or a few. every_frame runs timers and the fighter each frame and carries out
 * the task scene setup that enterMain leaves for the next frame.
 */
using System;
using haxe.lang;

// The Haxe main: CoreMain (MainMc) hands it the screens' events, local data and server answers, and it
// hands each to the logic class that they are for. Every logic class answers the screens through its
// root (MainMc): root.event_out(...), root.data_out(...), root.main_php_out(...).
public class HxMain : haxe.lang.HxObject
{
    /// <summary>
    /// Runs __hx_ctor, which sets nothing, so fields start at their defaults: isInit and
    /// taskScenceWaiting false, role and MainMc null.
    /// </summary>
    public HxMain()
    {
        HxMain.__hx_ctor(this);
    }

    /// <summary>
    /// This overload skips __hx_ctor entirely and leaves every field at its default.
    /// </summary>
    public HxMain(haxe.lang.EmptyObject empty) {}

    static HxMain()
    {
        // Set once before any use, so Login_in sends the same code that php_in matches.
        HxMain.LoginCode = "1002";
    }

    public static void __hx_ctor(HxMain __temp_me1)
    {
    }

    /// <summary>
    /// Static, so every HxMain shares the one login code.
    /// </summary>
    public static string LoginCode;

    /// <summary>
    /// Must be set before init, which copies this reference into each module's root and into
    /// HxDes.root. A later reassignment reaches none of them.
    /// </summary>
    public object MainMc;

    /// <summary>
    /// Becomes true only at the end of init; until then enterMain does nothing.
    /// </summary>
    public bool isInit;

    // The login answer's content, once it is in.
    public object role;

    // Every logic class gets MainMc as its root; those whose instance() doesn't init them are inited here.
    public virtual void init()
    {
        // The instances are gathered into one array so the loop below can give all of them the
        // same root.
        global::Array<object> modules = new global::Array<object>(new object[]{HxDataManager.instance(), HxMessageManager.instance(), HxCreate.instance(), HxMainMenu.instance(), HxMission.instance(), HxSweep.instance(), HxStrengthen.instance(), HxMainPromptBean.instance(), HxBagControl.instance(), HxWorldMap.instance(), HxAgainstInfo.instance(), HxHangUp.instance(), HxDuplicate.instance(), HxActivity.instance(), HxRoleUser.instance(), HxCharge.instance(), HxSenceDialogue.instance(), HxPointGift.instance(), HxTurnTable.instance(), HxSystemConfigure.instance(), HxPeopleProperty.instance(), HxSobriquet.instance(), HxPersonQualityLvUp.instance(), HxMailPanel.instance(), HxRanking.instance(), HxTattooGo.instance(), HxStore.instance(), HxDiscountShop.instance(), HxOpenActivity.instance(), HxTollgateReward.instance(), HxLineUp.instance(), HxGatherHero.instance(), HxBuyHero.instance(), HxSuppress.instance(), HxLimitActivity.instance(), HxZodia.instance(), HxAnswer.instance(), HxFighter.instance(), HxPointHero.instance(), HxGameContainer.instance(), HxDrugSoulAndHeart.instance(), HxTianMing.instance(), HxMaze.instance(), HxBecomeStrong.instance(), HxGemPanel.instance(), HxGemSuccinct.instance(), HxCheckEquip.instance(), HxSoul.instance(), HxArtifact.instance(), HxFoundGang.instance(), HxGangPanel.instance(), HxBlackShop.instance(), HxGripServant.instance(), HxChat.instance(), HxGangEscort.instance(), HxFireFighting.instance(), HxNewFaction.instance(), HxBossBattle.instance(), HxGhostlands.instance(), HxGangFight.instance()});
        for (int i = 0; i < modules.length; i++)
        {
            // Set by reflection on the field named root, so the listed classes need no shared base
            // type to receive MainMc.
            global::Reflect.setField(modules[i], "root", this.MainMc);
        }

        // HxDes is used through static members (event_in below is called on the type), so its root
        // is a static field set here on its own.
        HxDes.root = this.MainMc;
        // These five inits run only after every root is set, so anything they send out already has
        // a root to go through.
        HxDataManager.instance().init();
        HxMainMenu.instance().init();
        HxMainPromptBean.instance().init();
        HxStrengthen.instance().init();
        HxEnemyManager.instance().init();
        // isInit must be true before enterMain is called, or its guard would stop it. If the login
        // answer came first, the main menu opens now; otherwise php_in opens it later.
        this.isInit = true;
        this.enterMain();
    }

    // Once the role is in and the logic is ready: the main scene's menu.
    public virtual void enterMain()
    {
        // Both init and the login branch of php_in call this. Only a call that finds isInit set
        // and role present does the work.
        if (( this.isInit && ( this.role != null ) ))
        {
            // Tollgates and heroes are taken from the login content before the bag, tasks and menu
            // are asked for.
            HxTollgateManager.instance().setTollgates((global::Array) global::Reflect.field(this.role, "tollgates"));
            Hx_Hero_HeroManager.instance().setHeros((global::Array) global::Reflect.field(this.role, "heros"));
            HxBagControl.instance().sendCodeGetBag();
            HxTaskList.instance().getTaskList();
            HxMainMenu.instance().SendCodePropsInit();
            HxMainMenu.instance().SendCodeDrugBuffInit();
            HxMainMenu.instance().DataReady(null);
            HxMainMenu.instance().pushMenu(4, "");
            HxMainMenu.instance().flashButton();
            HxRoleUser.instance().refreshTopInfo();
            // hangUp is handed on as it stands in the login content, with no conversion.
            HxHangUp.instance().setHangUp(global::Reflect.field(this.role, "hangUp"));
            // The task scene setup is left to the next every_frame call rather than done here.
            this.taskScenceWaiting = true;
            HxPeopleProperty.instance().setTitles((global::Array) global::Reflect.field(this.role, "titles"));
        }
    }

    // Signs the user in to the game server; its answer fills the role (php_in).
    public virtual void Login_in(object _data)
    {
        // The request is {"Code": LoginCode, "ServerData": _data}, turned into a JSON string and
        // handed to MainMc's main_php_out. php_in recognises the answer by the same LoginCode.
        object msg = new haxe.lang.DynamicObject();
        global::Reflect.setField(msg, "Code", HxMain.LoginCode);
        global::Reflect.setField(msg, "ServerData", _data);
        // showWing is copied from the caller's data before the request goes out.
        HxSoul.instance().showWing = global::haxe.lang.Runtime.toBool(global::Reflect.field(_data, "showWing"));
        global::haxe.lang.Runtime.callField(this.MainMc, "main_php_out", 290016193, new global::Array<object>(new object[]{global::haxe.Json.stringify(msg)}));
    }

    // The main scene's task scene shows the gate the player stands at (its easiest difficulty) once the scene runs.
    public bool taskScenceWaiting;

    public virtual void every_frame()
    {
        if (this.taskScenceWaiting)
        {
            // The flag is cleared before the work, so the setup runs once for each enterMain that
            // raised it, and every later frame skips it.
            this.taskScenceWaiting = false;
            // Difficulty is fixed to EASY with the optional flag left null. Then scene info is set
            // and data inited with a null argument, in that order.
            HxTollgateManager.instance().setCurrentDifficulty("EASY", default(haxe.lang.Null<bool>));
            HxDuplicate.instance().setSceneInfo();
            HxDuplicate.instance().data_init(default(haxe.lang.Null<int>));
        }

        // These two run every frame, even before init or login.
        HxTimer.instance().every_frame();
        HxFighter.instance().every_frame();
    }

    // A screen's event goes to the logic classes of its EventNode.
    public virtual void event_in(object _v)
    {
        // node is read once here. The escort test below is a separate if, so an escort event also
        // goes through the node chain: an event from UIGangEscort with node TongPanel reaches both
        // HxGangEscort and HxGangPanel.
        object node = global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true);
        // The test is on EventFrom rather than node, so any escort screen's event reaches
        // HxGangEscort whatever its node.
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIGangEscort"))
        {
            HxGangEscort.instance().event_in(_v); // the escort's screens: the guild page's tab (TongPanel), its window (GangEscort) and accounts (GangEscortEnd)
        }

        // Also a separate if: Menu and GameMenu go to HxMainMenu and then still enter the chain
        // below.
        if (( global::haxe.lang.Runtime.eq(node, "Menu") || global::haxe.lang.Runtime.eq(node, "GameMenu") ))
        {
            HxMainMenu.instance().event_in(_v);
        }

        // From here a single if/else chain runs, and the first match wins. Menu therefore reaches
        // both HxMainMenu and HxMission, and GameMenu from UIPointGift reaches both HxMainMenu and
        // HxPointGift. A node named nowhere is ignored.
        if (( global::haxe.lang.Runtime.eq(node, "Menu") || global::haxe.lang.Runtime.eq(node, "Daily") || global::haxe.lang.Runtime.eq(node, "Mission") ))
        {
            HxMission.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Sweep"))
        {
            HxSweep.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Strengthen") || global::haxe.lang.Runtime.eq(node, "StrengthenFrame") ))
        {
            // Strengthen and StrengthenFrame share one handler.
            HxStrengthen.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Main_Scence_Init"))
        {
            HxMainPromptBean.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GameLevels"))
        {
            HxWorldMap.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Create"))
        {
            HxCreate.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "MainTaskScence"))
        {
            HxDuplicate.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Recharge") || global::haxe.lang.Runtime.eq(node, "Loding_Send") ))
        {
            // Recharge and Loding_Send, as spelled, both go to HxCharge.
            HxCharge.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "SenceDialogue"))
        {
            HxSenceDialogue.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "GameMenu") && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIPointGift") ))
        {
            // Reached only for GameMenu with EventFrom UIPointGift; GameMenu from any other screen
            // goes only to HxMainMenu.
            HxPointGift.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "VipTable") || global::haxe.lang.Runtime.eq(node, "DiamondsTable") ))
        {
            // Both table nodes share HxTurnTable, and telling the two tables apart is left to it.
            HxTurnTable.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "SettingPage"))
        {
            HxSystemConfigure.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Bag") || global::haxe.lang.Runtime.eq(node, "BagReel") ))
        {
            HxBagControl.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "DesInstruct"))
        {
            // HxDes takes events through its static event_in, with no instance.
            HxDes.event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "PeopleProperty"))
        {
            HxPeopleProperty.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Sobriquet"))
        {
            HxSobriquet.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "PersonQualityLvUp"))
        {
            HxPersonQualityLvUp.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "BagFrame"))
        {
            // BagFrame ends in the same HxBagControl handler as the Bag and BagReel branch above.
            HxBagControl.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Mail"))
        {
            HxMailPanel.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Ranking"))
        {
            HxRanking.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Tattoo") || global::haxe.lang.Runtime.eq(node, "TattooPack") || global::haxe.lang.Runtime.eq(node, "TattooShop") ))
        {
            // Three tattoo nodes share one handler.
            HxTattooGo.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Market"))
        {
            HxStore.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "DiscountShop"))
        {
            HxDiscountShop.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "ServicePacks"))
        {
            HxOpenActivity.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Battle_Array"))
        {
            HxLineUp.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Battle_Array_Before_Battle_Prepare") || global::haxe.lang.Runtime.eq(node, "StrengthHero") ))
        {
            // The pre-battle array node and StrengthHero go to HxAgainstInfo, not to HxLineUp.
            HxAgainstInfo.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GatherHero"))
        {
            HxGatherHero.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GroupBuy"))
        {
            HxBuyHero.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Suppress"))
        {
            HxSuppress.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "LimitActivity"))
        {
            HxLimitActivity.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Zodia"))
        {
            HxZodia.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Answer"))
        {
            HxAnswer.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Activity"))
        {
            HxActivity.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "UIFighter"))
        {
            HxFighter.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "PointHero"))
        {
            HxPointHero.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GameContainer"))
        {
            HxGameContainer.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "DanSoul") || global::haxe.lang.Runtime.eq(node, "Loyalty") ))
        {
            // DanSoul and Loyalty share one handler.
            HxDrugSoulAndHeart.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "TianMing"))
        {
            HxTianMing.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Maze"))
        {
            HxMaze.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "BecomeStrong"))
        {
            HxBecomeStrong.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "FailurePage"))
        {
            // FailurePage shares HxFighter with UIFighter.
            HxFighter.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GemPanel"))
        {
            HxGemPanel.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GemSuccinct"))
        {
            HxGemSuccinct.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "CheckEquip"))
        {
            HxCheckEquip.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "SoulChange"))
        {
            HxSoul.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Artifact"))
        {
            HxArtifact.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Gang"))
        {
            HxFoundGang.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "TongPanel"))
        {
            // Events posted by the dojo buttons end here, since they carry node TongPanel from
            // UIDoJo.
            HxGangPanel.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "BlackShop"))
        {
            HxBlackShop.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Grip") || global::haxe.lang.Runtime.eq(node, "GripServant") ))
        {
            // Grip and GripServant share HxGripServant.
            HxGripServant.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "Chat_Page"))
        {
            HxChat.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "FireFighting"))
        {
            HxFireFighting.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "SelectWarCamp") || global::haxe.lang.Runtime.eq(node, "WarCamp") ))
        {
            // SelectWarCamp and WarCamp both go to HxNewFaction.
            HxNewFaction.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "BossBattle"))
        {
            HxBossBattle.instance().event_in(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(node, "Ghostlands") || global::haxe.lang.Runtime.eq(node, "GhostlandScene") ))
        {
            // Ghostlands and GhostlandScene share one handler.
            HxGhostlands.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "ManageUI"))
        {
            HxManageUI.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(node, "GangFight"))
        {
            HxGangFight.instance().event_in(_v);
        }
    }

    // Local data goes back to the class that asked for it (the Mark of the request); an enemy group's row to HxEnemyManager.getEnemyGroup.
    public virtual void data_in(object _v)
    {
        // The Mark is read from the EventThingsName object, the request descriptor that came back
        // with the data. Marks are tested in order, before the enemy group id test.
        object mark = global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, false);
        if (global::haxe.lang.Runtime.eq(mark, "HxDataManager"))
        {
            // HxDataManager's own loads come back to its DataReady.
            HxDataManager.instance().DataReady(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(mark, "WorldMap") || global::haxe.lang.Runtime.eq(mark, "worldMap") ))
        {
            // Both spellings of the world map mark go to HxWorldMapControl.
            HxWorldMapControl.instance().DataReady(_v);
        }
        else if (( global::haxe.lang.Runtime.eq(mark, "DrugBuff") || global::haxe.lang.Runtime.eq(mark, "PropBuff") ))
        {
            // The drug and prop buff marks both go back to HxMainMenu.
            HxMainMenu.instance().DataReady(_v);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Duplicate"))
        {
            HxDuplicate.instance().DataReady(_v);
        }
        else if (global::haxe.lang.Runtime.eq(global::Reflect.field(global::Reflect.field(_v, "EventThingsName"), "Id"), HxDataManager.LOAD_EnemyGroup_ID))
        {
            // Here EventParam is an array of rows, and only row 0 is used. Its group field is a
            // JSON string parsed here, so a row {"group":"[1,2]"} hands getEnemyGroup the parsed
            // array. Because the Mark tests come first, data with a matching Mark goes to that
            // class even if it carries this id.
            HxEnemyManager.instance().getEnemyGroup(global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(((global::Array) (global::Reflect.field(_v, "EventParam")))[0], "group"))));
        }
        else if (global::haxe.lang.Runtime.eq(mark, "SenceDialogue"))
        {
            HxSenceDialogue.instance().DataReady(_v);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "gang"))
        {
            HxGangPanel.instance().DataReady(_v);
        }
        else
        {
            // Anything left, known or not, falls to HxEnemyManager.DataReady.
            HxEnemyManager.instance().DataReady(_v);
        }
    }

    // A server answer: {"Code": ..., "ServerData": {"code": 0, "content": ...}}, handed to the handler of its code.
    public virtual void php_in(object _v)
    {
        // Accepts the answer either as a JSON string or as an object already parsed; either way it
        // must hold Code and ServerData.
        object data = ( (_v is string) ? (global::haxe.Json.parse(((string) (_v) ))) : (_v) );
        object code = global::Reflect.field(data, "Code");
        object serverData = global::Reflect.field(data, "ServerData");
        if (global::haxe.lang.Runtime.eq(code, HxMain.LoginCode))
        {
            // Only a code of 0 counts. Any other value sets nothing and does not call enterMain.
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(serverData, "code")) == 0 ))
            {
                // The content goes to HxRoleUser and into role before enterMain, since enterMain
                // reads tollgates, heros, hangUp and titles from role.
                HxRoleUser.instance().setRole(global::Reflect.field(serverData, "content"));
                this.role = global::Reflect.field(serverData, "content");
                this.enterMain();
            }
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.TASK_LIST))
        {
            // From here each code goes to the first branch that matches. A code matched by nothing
            // is dropped without notice.
            HxTaskList.instance().DgetTaskList(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.TASK_FINISH))
        {
            HxTaskList.instance().DfinishTask(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.TASK_DAILY_COMPLETE))
        {
            HxTaskList.instance().DcompleteDaily(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_BAG))
        {
            HxBagControl.instance().D_GetBag(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_SWEEP_TIME))
        {
            HxSweepControl.instance().D_SweepTime(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SWEEP))
        {
            HxSweepControl.instance().D_Sweep(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SWEEP_CLEAR_TIME))
        {
            HxSweepControl.instance().D_ClearCD(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.USER_TOLLGATE_DATA))
        {
            HxWorldMapControl.instance().DgetMapUserData(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_PROPS_GET_BUFF))
        {
            HxMainMenu.instance().DPropsBuff(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DRUG_GET_BUFF))
        {
            HxMainMenu.instance().DDrugBuffInit(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DRUG_DURATION_TIMEOUT))
        {
            HxMainMenu.instance().DDrugTimeOut(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DEIFY_EQUIP))
        {
            HxStrengthen.instance().D_Deify(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_REFINE_EQUIP))
        {
            HxStrengthen.instance().D_Refine(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TIME_EQUIP))
        {
            HxStrengthen.instance().D_ClearTime(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_STRENG_TIME))
        {
            HxStrengthen.instance().D_CoolTime(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GET_LEVEL_GIFT))
        {
            HxPointGift.instance().D_GetGift(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_VIP_TABLE) || global::haxe.lang.Runtime.eq(code, HxMessageCode.D_DIAMONDS_TABLE) ))
        {
            // The flag tells D_Table which table the answer is for: true for the VIP one, false
            // for the diamonds one.
            HxTurnTable.instance().D_Table(serverData, global::haxe.lang.Runtime.eq(code, HxMessageCode.D_VIP_TABLE));
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_VIP_TABLE_TURN) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DIAMONDS_TABLE_TURN) ))
        {
            // The same flag tells D_Turn which table turned.
            HxTurnTable.instance().D_Turn(serverData, global::haxe.lang.Runtime.eq(code, HxMessageCode.U_VIP_TABLE_TURN));
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_STAMINA_INFO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.D_HEALTH_INFO) ))
        {
            // Tells D_BuyInfo which kind the answer is for: Stamina or Health.
            HxSystemConfigure.instance().D_BuyInfo(serverData, ( (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_STAMINA_INFO)) ? ("Stamina") : ("Health") ));
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BUY_STAMINA) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BUY_HEALTH) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BUY_HP) ))
        {
            // Three purchase codes share one handler, and no kind is passed.
            HxSystemConfigure.instance().D_Buy(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_USE_GOODS))
        {
            HxBagControl.instance().D_UseGoods(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SELL_GOODS))
        {
            HxBagControl.instance().D_SellGoods(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_REEL_EQUIP))
        {
            HxBagControl.instance().D_Reel(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TAKEOFF_EQUIP))
        {
            HxBagControl.instance().D_TakeOff(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_HERO_STAR_UP))
        {
            HxPeopleProperty.instance().D_StarUp(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_WEAR_TITLE))
        {
            HxPeopleProperty.instance().D_WearTitle(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_KNIGHT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ACTIVE_KNIGHT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_INHERIT_KNIGHT) ))
        {
            HxSobriquet.instance().D_List(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_QUALITY))
        {
            HxPersonQualityLvUp.instance().D_GetInfo(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_QUALITY_LVUP))
        {
            HxPersonQualityLvUp.instance().D_LvUp(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_MAIL))
        {
            HxMailPanel.instance().D_List(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_READ_MAIL))
        {
            HxMailPanel.instance().D_Read(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_RANKING))
        {
            HxRanking.instance().D_Ranking(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ROLE_EQUIP))
        {
            HxCheckEquip.instance().D_Role(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_TATTOO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TATTOO_TURN) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TATTOO_BUY) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TATTOO_CHANGE) ))
        {
            // All four tattoo codes pass the code along so D_Tattoo can tell them apart.
            HxTattooGo.instance().D_Tattoo(serverData, code);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_STORE_GOODS))
        {
            HxStore.instance().D_Goods(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_STORE_BUY))
        {
            HxStore.instance().D_Buy(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_DISCOUNT_GOODS))
        {
            HxDiscountShop.instance().D_Goods(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DISCOUNT_BUY))
        {
            HxDiscountShop.instance().D_Buy(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_OPEN_GIFT))
        {
            HxOpenActivity.instance().D_Info(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GAIN_GIFT))
        {
            HxOpenActivity.instance().D_Gain(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_TOLLGATE_REWARD))
        {
            HxTollgateReward.instance().D_Rewards(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GET_TOLLGATE_REWARD))
        {
            HxTollgateReward.instance().D_Receive(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SET_LINEUP))
        {
            HxLineupControl.instance().D_SetLineup(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DUPLICATE_FIGHT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_STRENGTH_HERO_FIGHT) ))
        {
            // Duplicate and strength-hero fights share D_Fight, and gather-hero fights reach it
            // too, further down.
            HxAgainstInfo.instance().D_Fight(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GATHER_HERO))
        {
            HxGatherHero.instance().D_Info(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GATHER_BUY_HERO))
        {
            HxGatherHero.instance().D_Buy(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GATHER_STAR_UP))
        {
            HxGatherHero.instance().D_StarUp(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GATHER_HERO_FIGHT))
        {
            // Same handler as the fight branch above.
            HxAgainstInfo.instance().D_Fight(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GROUP_BUY) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GROUP_BUY) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GROUP_BUY_ACTIVE) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GROUP_BUY_RECEIVE) ))
        {
            // Four group-buy codes share one handler, and no code is passed.
            HxBuyHero.instance().D_GroupBuy(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_SUPPRESS) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SUPPRESS_AUTO) ))
        {
            HxSuppress.instance().D_Suppress(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ANSWER_QUESTION) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ANSWER) ))
        {
            HxAnswer.instance().D_Question(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ACTIVITY_LIST))
        {
            HxActivity.instance().D_List(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_POINT_HERO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_START_POINT_HERO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_CHANGE_POINT_HERO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_POINT_HERO_REWARD) ))
        {
            // The flag is true only for the reward code.
            HxPointHero.instance().D_State(serverData, global::haxe.lang.Runtime.eq(code, HxMessageCode.U_POINT_HERO_REWARD));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_DRUG_SOUL))
        {
            HxDrugSoulAndHeart.instance().D_Soul(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_DRUG_HEART) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_DRUG_HEART_UP) ))
        {
            HxDrugSoulAndHeart.instance().D_Heart(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_TIANMING) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TIANMING_UP) ))
        {
            HxTianMing.instance().D_Info(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_UPGRADE_KNIGHT))
        {
            HxSobriquet.instance().D_Upgrade(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_MAZE))
        {
            HxMaze.instance().D_Maze(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_MAZE_PLAY))
        {
            HxMaze.instance().D_Play(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_MAZE_FIGHT))
        {
            HxMaze.instance().D_Fight(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_GEM))
        {
            HxGemPanel.instance().D_Gems(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GEM_INLAY) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GEM_TAKEOFF) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GEM_SELL) ))
        {
            // The code is passed as a string so D_Changed can tell inlay, takeoff and sell apart.
            HxGemPanel.instance().D_Changed(serverData, global::haxe.lang.Runtime.toString(code));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GEM_WASH))
        {
            HxGemSuccinct.instance().D_Wash(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_SOUL) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SOUL_CHANGE) ))
        {
            // The flag is true only for the change code and false for D_GET_SOUL.
            HxSoul.instance().D_Soul(serverData, global::haxe.lang.Runtime.eq(code, HxMessageCode.U_SOUL_CHANGE));
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GET_ARTIFACT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ARTIFACT_UPGRADE) ))
        {
            HxArtifact.instance().D_Artifact(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GANG_LIST) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GANG_APPLY) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GANG_CREATE) ))
        {
            // The code is passed first here, as for the gang page, escort and gang fight, so one
            // handler can serve several answers.
            HxFoundGang.instance().D_Answer(code, serverData);
        }
        else if (( global::Std.@string(code).Length == 4 && global::Std.@string(code).CompareTo("1111") >= 0 && global::Std.@string(code).CompareTo("1157") <= 0 ))
        {
            // The length test is needed because the bounds compare as strings: "1120" is in and
            // "1200" sorts past "1157", but "112" would sort between the bounds without it.
            HxGangPanel.instance().D_Answer(code, serverData); // the gang page's codes, 1111 to 1157
        }
        else if (global::Std.@string(code).StartsWith("050"))
        {
            // The black shop and grip handlers get the whole parsed answer, Code included, not
            // just ServerData.
            HxBlackShop.instance().D_BlackShop(data);      // 0501 to 0508
        }
        else if (global::Std.@string(code).StartsWith("38"))
        {
            // Any code that begins with 38 and reaches this point is taken here.
            HxGripServant.instance().D_Grip(data);         // 3801 to 3814
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_CHAT_LIST))
        {
            HxChat.instance().D_List(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_CHAT_SEND))
        {
            HxChat.instance().D_Send(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_CHAT_FIND_PLAYER))
        {
            HxChat.instance().D_Find(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ESCORT_INFO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_JOIN) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_HIT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_FIGHT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_CLEAR) || global::haxe.lang.Runtime.eq(code, HxMessageCode.D_ESCORT_ACCOUNT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_ESCORT_DOUBLE) ))
        {
            // Seven escort codes share one handler, which receives the code.
            HxGangEscort.instance().D_Answer(code, serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_FIRE_INFO) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_FIRE_RECEIVE) ))
        {
            HxFireFighting.instance().D_Info(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_FIRE_REPORT))
        {
            HxFireFighting.instance().D_Report(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_FIRE_DEKARON) || global::haxe.lang.Runtime.eq(code, HxMessageCode.D_FIRE_VIEW) ))
        {
            // Both codes share D_Fight.
            HxFireFighting.instance().D_Fight(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_CHOOSE_CAMP))
        {
            HxNewFaction.instance().D_Choose(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_WAR_CAMP))
        {
            HxNewFaction.instance().D_Info(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_WAR_CAMP_ATTACK))
        {
            HxNewFaction.instance().D_Fight(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_WAR_CAMP_QUIT))
        {
            HxNewFaction.instance().D_Quit(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_BOSS_BATTLE) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BOSS_CHALLENGE) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BOSS_SPEED_UP) ))
        {
            HxBossBattle.instance().D_Info(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GHOSTLANDS) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_CHAPTER) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_BUY) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_REFRESH) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_FIVE_STAR) ))
        {
            // The kind is picked by nested tests. D_GHOSTLANDS gives Init, the chapter code
            // TurnPage, the buy code BuyCount, and the remaining two, refresh and five star, both
            // give RefreshStar.
            HxGhostlands.instance().D_State(serverData, ( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GHOSTLANDS) ) ? ("Init") : (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_CHAPTER) ) ? ("TurnPage") : (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_BUY) ) ? ("BuyCount") : ("RefreshStar"))));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_FIGHT))
        {
            HxGhostlands.instance().D_Fight(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_LAYER_REWARD) || global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GHOSTLANDS_STAR_REWARD) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_STAR_REWARD) ))
        {
            // The layer reward code gives ReceiveLayerReward, and both star reward codes give
            // RewardList.
            HxGhostlands.instance().D_Reward(serverData, ( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_LAYER_REWARD) ) ? ("ReceiveLayerReward") : ("RewardList"));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GHOSTLANDS_ENTER))
        {
            HxGhostlands.instance().D_Enter(serverData);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GHOSTLANDS_RANK))
        {
            HxGhostlands.instance().D_Rank(serverData);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GANG_FIGHT) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GANG_FIGHT_ATTACK) ))
        {
            // Gang fight, like the gang page, receives the code first.
            HxGangFight.instance().D_Answer(code, serverData);
        }
    }
}
