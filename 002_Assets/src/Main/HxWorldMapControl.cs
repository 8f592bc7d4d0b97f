/*
 * Drives the world-map screen: it asks the data layer for chapter gates, gate rewards, heroes and
 * map positions, then turns the replies into plain dynamic objects for the HxWorldMap view.
 * Requests are tagged with a Mark and an Id, and DataReady routes each reply by those tags. The
 * usual chain is getCurrentMap, then the stage-charter reply, then getMapData and initMap; for one
 * gate it is getGateInfo, then the reward reply, then an optional hero load, then setHeroInfo. A
 * separate chain (getMapUserData, then DgetMapUserData) fills chapterDatas, builds random routes
 * and registers with HxTimer, which re-rolls them through TimeRunning. All of this state lives on
 * one shared instance.
 */
using haxe.lang;

public class HxWorldMapControl : haxe.lang.HxObject
{
    /// <summary>
    /// Shared instance, created on the first call to instance() and returned by every later call.
    /// </summary>
    public static HxWorldMapControl m_instance;
    
    /// <summary>
    /// View that receives every result, through initMap and SelectGateOut with a mode number as the
    /// first argument.
    /// </summary>
    public HxWorldMap worldMap;
    /// <summary>
    /// Gate the player last opened; getGateInfo sets it, and setHeroInfo and gotoEnterScene read
    /// it, so they need getGateInfo to have run first.
    /// </summary>
    public HxTollgate currentTollgate;
    
    /// <summary>
    /// One-based; getRandomRoute uses areaId - 1 as the zero-based index of the current chapter in
    /// chapterDatas and mapPosData.
    /// </summary>
    public int areaId; // 章节id
    
    /// <summary>
    /// Thirteen buckets of gate position rows, one per area, where bucket areaId - 1 holds that
    /// area's rows; it stays null until the LOAD_MapPosData reply arrives.
    /// </summary>
    public Array<object> mapPosData;
    /// <summary>
    /// Reward goods of the open gate, sorted by level and then quality; equipTips indexes into this
    /// sorted order.
    /// </summary>
    public Array itemArr;
    /// <summary>
    /// Tick counter for TimeRunning; routes are re-rolled when it reaches 10.
    /// </summary>
    public int count;
    /// <summary>
    /// Per-chapter gate lists from the server reply, indexed from zero; each entry is itself an
    /// array of gates.
    /// </summary>
    public Array<object> chapterDatas;
    
    /// <summary>
    /// True when the map opens on the player's current gate, false when the player switches to
    /// another chapter; it picks the branch taken when the stage-charter reply arrives.
    /// </summary>
    public bool isInit = false;
    /// <summary>
    /// Gate rows of the loaded chapter, each with id, name, x, y and posX/posY/posZ, which
    /// getMapData reads.
    /// </summary>
    public Array Charter;
    
    /// <summary>
    /// The body of __hx_ctor is empty, so this constructor leaves every field at its default, with
    /// isInit false.
    /// </summary>
    public HxWorldMapControl(){
        unchecked
        {
            HxWorldMapControl.__hx_ctor(this);
        }
    }
    /// <summary>
    /// Skips __hx_ctor entirely; __hx_createEmpty uses it to make an instance without running
    /// construction.
    /// </summary>
    public HxWorldMapControl(haxe.lang.EmptyObject empty)
    {
    }

    public static void __hx_ctor(HxWorldMapControl __temp_me336)
    {
    }

    /// <summary>
    /// Later calls return the same object, so all screens share one set of map state.
    /// </summary>
    public static HxWorldMapControl instance()
    {
        if (m_instance == null)
        {
            m_instance = new HxWorldMapControl();
        }
        return m_instance;
    }

    /// <summary>
    /// Returns the chapter to show from the highest reached gate: gate 1 means chapter 1;
    /// otherwise, if the previous gate has been cleared, the chapter is that of the highest gate,
    /// else it is that of the previous gate. Example: max index 7 with gate 6 passed gives the area
    /// of gate 7; with gate 6 not passed it gives the area of gate 6.
    /// </summary>
    public static int getCurrentChapter()
    {
        //当前最大关卡数
        int mxTollgateIndex = HxTollgateManager.instance().getMaxTollgateIndex();
        int currentChapter = 0;
        if (mxTollgateIndex == 1)
        {//第一关
            currentChapter = 1;
        }
        else {
            // Gate ids are "guanqia:" followed by the index, so index 6 becomes "guanqia:6".
            string tollgate = "guanqia:" + Runtime.toString((object)(mxTollgateIndex - 1));
            HxTollgate tg = HxTollgateManager.instance().getTollgateByGateId(tollgate);
            // A pass status above LEVEL_NORMAL counts as cleared for this check.
            if (tg.getPassStatus() > HxTollgateType.LEVEL_NORMAL)
            {
                currentChapter = HxTollgateManager.instance().getTollgateByGateId("guanqia:" + Runtime.toString((object)mxTollgateIndex)).getAreaId();
            }
            else {
                currentChapter = tg.getAreaId();
            }
        }
        return currentChapter;
    }

    /// <summary>
    /// Stacks a gate name vertically by following each character with "&lt;n&gt;", after a size and
    /// colour prefix. Example: "ABC" becomes the prefix, then "A&lt;n&gt;B&lt;n&gt;C&lt;n&gt;",
    /// which is trimmed to "A&lt;n&gt;B&lt;n&gt;C". The name has to be non-empty for the trim to
    /// drop only a separator.
    /// </summary>
    public static string getGateName(string name)
    {
        string s = "<s:0.06><c:ffffff>";
        for (int i = 0; i < name.Length; i++)
        {
            s += (StringExt.charAt(name, i) + "<n>");//加换行符
        }
        // Removing the last three characters drops the trailing "<n>" after the final character.
        s = StringExt.substr(s, 0, new haxe.lang.Null<int>(s.Length - 3, true));
        return s;
    }

    /// <summary>
    /// Used by the runtime to make an instance without running the constructor body.
    /// </summary>
    public static object __hx_createEmpty()
    {
        return new HxWorldMapControl(haxe.lang.EmptyObject.EMPTY);
    }

    /// <summary>
    /// The argument array is ignored; the result is the same as the parameterless constructor.
    /// </summary>
    public static object __hx_create(Array arr)
    {
        return new HxWorldMapControl();
    }

    /// <summary>
    /// Reply handler for every data request made here. It reads EventThingsName.Id to pick the
    /// reply type and EventThingsName.Mark to check that this screen made the request, and
    /// EventParam carries the payload. Replies with an Id it does not know are ignored.
    /// </summary>
    public virtual void DataReady(object _v)
    {
        // Reward reply for the gate opened by getGateInfo, which tagged the request with Mark
        // "WorldMap" and this Id.
        if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true), HxDataManager.LOAD_RewardByIds))
        {
            if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, true), "WorldMap"))
            {
                // The reward manager has to hold the rewards before getGateHeroReward and
                // getGateItemReward can split them.
                HxRewardManager.instance().setGateReward((Array)Runtime.getField(_v, "EventParam", 811699763, true));

                Array<object> t = HxRewardManager.instance().getGateHeroReward();
                // Hero rewards need their hero data loaded first, so this path ends in the
                // LOAD_HEROSAMPLE_ID reply branch; with no heroes, the items are shown right away.
                if (t.length > 0)
                {
                    // The paired number arrays set Mark to "WorldMap" and Id to
                    // LOAD_HEROSAMPLE_ID, matching the fields the next branch of this method
                    // checks.
                    HxDataManager.instance().loadHeroByIds(new DynamicObject(new Array<int>(new int[] 
                    {
                        858745901
                    }), new Array<object>(new object[]
                    {
                        "WorldMap"
                    }), new Array<int>(new int[] 
                    {
                        16379
                    }), new Array<double>(new double[] 
                    {
                        HxDataManager.LOAD_HEROSAMPLE_ID
                    })), t, default(haxe.lang.Null<bool>));
                }
                else
                {
                    // Each reward id string becomes a goods object; itemArr is rebuilt from
                    // scratch on every reply.
                    Array<object> k = HxRewardManager.instance().getGateItemReward();
                    this.itemArr = new Array<object>(new object[]{});
                    for (int i = 0; i < k.length; i++)
                    {
                        Runtime.callField(this.itemArr, "push", 1247875546, ((Array)(new Array<object>(new object[]{Hx_Goods_GoodsParser.GetGoods(Runtime.toString(k[i]))}))));
                    }
                    
                    // Sorts ascending by proto.level and then by proto.quality, both compared as
                    // numbers, so equipTips indexes match the order shown.
                    this.itemArr = HxArraySort.sortArrayByKeys(this.itemArr, new Array<object>(new object[]{"proto.level", "proto.quality"})
                        , new Array<int>(new int[]{HxArraySort.NUMERIC | HxArraySort.ASC, HxArraySort.NUMERIC | HxArraySort.ASC}));

                    // Mark 2 tells setHeroInfo the entries are goods, not heroes.
                    this.setHeroInfo(this.itemArr, 2);
                }
            }
        }
        else if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true), HxDataManager.LOAD_HEROSAMPLE_ID))
        {
            // Second stage of the hero path: the hero data requested above is ready, so the heroes
            // for the gate are passed on with mark 1.
            if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, true), "WorldMap"))
            {
                Array heros = Hx_Hero_HeroManager.instance().getHerosByTollgate();
                this.setHeroInfo(heros, 1);
            }
        }
        else if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true), HxDataManager.LOAD_StageCharter_ID))
        {
            // Stored whatever the Mark is, so a reply tagged "gang" also replaces Charter; only
            // "worldMap" replies go on to draw the map.
            this.Charter = (Array)Runtime.getField(_v, "EventParam", 811699763, true);
            if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Mark", 858745901, true), "worldMap"))
            {
                // Opening on the current gate releases the WorldMap loading screen and sends mode
                // 2; switching chapters instead resets the timer count and rolls new routes at
                // once.
                if (this.isInit == true)
                {
                    HxLoading.Release(HxLoading.WorldMap, default(haxe.lang.Null<bool>));
                    this.worldMap.initMap(1, this.getMapData());
                    this.worldMap.initMap(2, default(object));
                }
                else
                {
                    this.worldMap.initMap(1, this.getMapData());
                    count = 0;
                    this.getRandomRoute();
                }
                // Both branches then notify the guide, passing the panel and area so a guide step
                // can start on this chapter.
                HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
                HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_OPEN_PANEL, HxGuideCondition.ACT_PANEL_WORLD_MAP + "_" + Runtime.toString(this.areaId));
            }
        }
        else if (Runtime.eq(Runtime.getField(Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true), HxDataManager.LOAD_MapPosData))
        {
            Array t = (Array)Runtime.getField(_v, "EventParam", 811699763, true);
            // Thirteen empty buckets, one per area, which the loop below fills.
            this.mapPosData = new Array<object>(new object[]{new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{}), new Array<object>(new object[]{})});
            // The length is read through the runtime because t is an untyped array.
            int length = (int)Runtime.getField_f(t, "length", 520590566, true);
            for (int i = 0; i < length; i++)
            {
                // Maps row index to the area it should belong to: rows 0–3 map to area 1, rows 4–9
                // to area 2, then every six rows to the next area. Example: i = 3 gives ceil(6/6)
                // = 1, i = 4 gives ceil(7/6) = 2, i = 10 gives ceil(13/6) = 3.
                int j = (int) System.Math.Ceiling(((i + 3) / (double) 6));
                // A row is kept only when its own areaId agrees with that expected area; rows that
                // do not agree are dropped.
                if (Runtime.eq(Runtime.getField(t[i], "areaId", 794331336, true), j))
                {
                    Runtime.callField(((Array)(this.mapPosData[j - 1])), "push", 1247875546, ((Array)(new Array<object>(new object[]{t[i]}))));
                }
            }
        }
    }

    /// <summary>
    /// Index into itemArr as sorted in DataReady; it shows the tip for that reward.
    /// </summary>
    public virtual void equipTips(int index)
    {
        HxDes.CreateTips(this.itemArr[index], default(haxe.lang.Null<int>), default(object))
        ;
    }

    /// <summary>
    /// Builds the gate-detail panel data from heroes (mark 1) or reward goods (mark 2) and sends it
    /// with mode 1, then sends mode 2 with no data. Every entry gets Unlock and PassStatus flags
    /// from the open gate's pass status, so currentTollgate must already be set.
    /// </summary>
    public virtual void setHeroInfo(Array arr, int mark)
    {
        object obj = new DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
        Array t = new Array<object>(new object[]{});
        object heroProtoAttr;
        // Read through the runtime because arr is untyped; an empty arr sends a panel with an
        // empty HeroInfo list.
        int length = (int)Runtime.getField_f(arr, "length", 520590566, true);
        for (int i = 0; i < length; i++)
        {
            heroProtoAttr = new DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
            // Heroes take their attributes from HxGatherHeroControl; goods get only HeadPoint,
            // NickName, Quality colour and Id, taken from their getters and protoId.
            if (mark == 1)
            {
                heroProtoAttr = HxGatherHeroControl.instance().getHeroProtoAttr(arr[i]);
            }
            else
            {
                Runtime.setField(heroProtoAttr, "HeadPoint", 2078000880, Runtime.callField(arr[i], "getPoint", 644269018, default(Array)));
                Runtime.setField(heroProtoAttr, "NickName", 1622795182, Runtime.callField(arr[i], "getName", 461513217, default(Array)));
                Runtime.setField(heroProtoAttr, "Quality", 295513247, HxConstant.getEColorbyIndex(Runtime.toInt(Runtime.callField(arr[i], "getQuality", 330140361, default(Array)))));
                Runtime.setField(heroProtoAttr, "Id", 16379, Runtime.getField(arr[i], "protoId", 2089727203, true));
            }
            // Entry i is unlocked when the pass status is above i. Example: status 2 unlocks
            // entries 0 and 1 but not entry 2.
            if (this.currentTollgate.getPassStatus() > i)
            {//通关
                Runtime.setField(heroProtoAttr, "Unlock", 438376164, true);
            }
            else
            {//未通关
                Runtime.setField(heroProtoAttr, "Unlock", 438376164, false);
            }
            // PassStatus needs the status to be above i + 1. Example: with status 2 only entry 0
            // is marked passed.
            if (this.currentTollgate.getPassStatus() > (i + 1))
            {//已过关
                Runtime.setField(heroProtoAttr, "PassStatus", 521942787, true);
            }
            else
            {
                Runtime.setField(heroProtoAttr, "PassStatus", 521942787, false);
            }
            Runtime.callField(t, "push", 1247875546, ((Array)(new Array<object>(new object[]{heroProtoAttr}))));
        }
        // Mark is copied into the panel data so the view can tell heroes from goods.
        Runtime.setField(obj, "Title", 594052472, this.currentTollgate.getName());
        Runtime.setField(obj, "HeroInfo", 753261992, t);
        Runtime.setField(obj, "Mark", 858745901, mark);
        // Mode 1 carries the panel data and mode 2 is sent with null right after it.
        this.worldMap.SelectGateOut(1, obj);
        this.worldMap.SelectGateOut(2, default(object));
    }

    //随机生成路线
    public virtual void getRandomRoute()
    {
        // Builds random route segments for the current chapter and the chapters beside it, then
        // sends them with mode 5. It needs chapterDatas from DgetMapUserData and mapPosData from
        // the position reply, and both are indexed from zero.
        Array<object> chapterData;
        int minValue;
        int maxValue;
        // Picks the half-open index range [minValue, maxValue). Area 1 gives 0–1, area 13 gives
        // 11–12, and any other area gives areaId-2 to areaId. Example: area 5 gives indexes 3, 4
        // and 5, which are chapters 4, 5 and 6.
        if (this.areaId == 1)
        {
            minValue = this.areaId - 1;
            maxValue = this.areaId + 1;
        }
        else if (this.areaId == 13)
        {
            minValue = this.areaId - 2;
            maxValue = this.areaId;
        }
        else
        {//否则从前两章到后面一章
            minValue = this.areaId - 2;
            maxValue = this.areaId + 1;
        }
        Array routeArr = new Array<object>(new object[]{});
        object route;

        object gate;
        int b, gInt, gateIndex;
        int i, j;

        // The outer loop walks chapters, the middle loop walks entries, and the inner loop walks
        // each entry's gates; every gate that is not skipped adds one route.
        for (i = minValue; i < maxValue; i++)
        {//循环三章
            // The chapter's own position bucket is indexed by j, so chapterData[j] and
            // mapPosData[i][j] describe the same point.
            chapterData = (Array<object>)((Array)chapterDatas[i]).cast<object>();//每章的关卡数据
            b = chapterData.length;
            for (j = 0; j < b; j++)
            {//循环每章的关卡数量
                // gateCount can differ for each entry j.
                int gateCount = (int)Runtime.getField_f((Array)chapterData[j], "length", 520590566, true);
                for (int k = 0; k < gateCount; k++)
                {//循环每一怪关
                    // A random chapter index in [minValue, maxValue), used as the far end of the
                    // segment. Example: min 3 and max 6 with a draw of 0.5 give (int)(1.5 + 3) =
                    // 4.
                    gInt = (int)(Math.rand.NextDouble() * (maxValue - minValue) + minValue);//随机取章节，的关卡
                    // For any chapter other than the current one, drawing that same chapter ends
                    // this entry's gate loop, so its remaining gates get no route this time.
                    if (i != this.areaId - 1 && gInt == i)
                        break;
                    //关卡数据
                    if (gInt == 0 && b > 4)
                    {//第一章最后生成关卡数不大于最后关卡数量-2(不让他和路线有重叠)
                        gateIndex = (int) (Math.rand.NextDouble() * (b - 2));
                    }
                    else
                    {
                        // b is the entry count of chapter i, which also bounds the index into the
                        // far chapter's bucket.
                        gateIndex = (int)(Math.rand.NextDouble() * b);
                    }
                    // The label data (colour, nickname, namePoint) comes from gate k, while the
                    // start point comes from entry j.
                    gate = ((Array)chapterData[j])[k];
                    
                    string quality = HxConstant.getEColorbyIndex(Runtime.toInt(Runtime.getField(gate, "quality", 1145832639, true)));
                    object nickname = Runtime.getField(gate, "nickname", 472841070, true);
                    object namePoint = Runtime.getField(gate, "namePoint", 1078231557, true);

                    // Start point of the segment, at the position of entry j in chapter i.
                    object PosX = Runtime.getField(((Array)mapPosData[i])[j], "posX", 1247577156, true);
                    object PosY = Runtime.getField(((Array)mapPosData[i])[j], "posY", 1247577157, true);
                    object PosZ = Runtime.getField(((Array)mapPosData[i])[j], "posZ", 1247577158, true);

                    // End point of the segment, at a random position in chapter gInt.
                    object PosX2 = Runtime.getField(((Array)mapPosData[gInt])[gateIndex], "posX", 1247577156, true);
                    object PosY2 = Runtime.getField(((Array)mapPosData[gInt])[gateIndex], "posY", 1247577157, true);
                    object PosZ2 = Runtime.getField(((Array)mapPosData[gInt])[gateIndex], "posZ", 1247577158, true);

                    
                    // The nine paired numbers are the field keys: the start posX/posY/posZ, then
                    // nickname, namePoint and quality colour, then the end posX/posY/posZ.
                    route = new DynamicObject(
                        new Array<int>(new int[9] {49175837, 49175838, 49175839, 472841070, 1078231557, 1145832639, 1982409431, 1982409432, 1982409433}),
                        new Array<object>(new object[9] {PosX, PosY, PosZ, nickname, namePoint, quality, PosX2, PosY2, PosZ2}),
                        new Array<int>(new int[0]), new Array<double>(new double[0])                        
                    );

                    Runtime.callField(routeArr, "push", 1247875546, ((Array)(new Array<object>(new object[]{route}))));
                }
            }
        }
        // Mode 5 replaces the routes drawn by the view with this new set.
        this.worldMap.initMap(5, routeArr);
    }

    
    //倒计时刷新childList
    public virtual void TimeRunning(int _time)
    {
        // The counter runs 0 to 10, so routes are re-rolled on every eleventh call after a reset.
        // Example: after DgetMapUserData sets count to 0, calls 1–10 raise it to 10 and call 11
        // rolls new routes.
        if (count == 10)
        {
            count = 0;
            this.getRandomRoute();
        }
        else
        {
            count++;
        }
    }

    /// <summary>
    /// Undoes the HxTimer.Register made in DgetMapUserData.
    /// </summary>
    public virtual void releaseTimer()
    {
        HxTimer.Release(this);
    }

    /// <summary>
    /// Handles the server reply to getMapUserData; any code other than 0 is ignored, leaving the
    /// earlier chapterDatas and timer state unchanged.
    /// </summary>
    public virtual void DgetMapUserData(object _v)
    {
        if (Runtime.eq(Runtime.getField(_v, "code", 1103409453, true), 0))
        {
            // content is expected to be an array of chapters, each an array of entries, each an
            // array of gates, as getRandomRoute reads it.
            this.chapterDatas = (Array<object>)((Array) Runtime.getField(_v, "content", 427265337, true)).cast<object>();
            this.getRandomRoute();
            count = 0;
            // Registering last means the timer starts with fresh routes and count at zero.
            HxTimer.Register(this);
        }
    }

    //1.9.0用于推荐伙伴随机路线数据量
    public virtual void getMapUserData()
    {
        if (this.mapPosData == null)
        {//路线的点：各章关卡的位置（DataReady 按章分好）
            // mapPosData is assigned only when the reply arrives, so calls made before then
            // request the positions again.
            HxDataManager.instance().load(new DynamicObject(new Array<int>(new int[]{858745901}), new Array<object>(new object[]{"WorldMap"}), new Array<int>(new int[]{16379}), new Array<double>(new double[]{HxDataManager.LOAD_MapPosData})), "sh_stage", null, null);
        }
        HxMessage t = new HxMessage();
        t.code = HxMessageCode.USER_TOLLGATE_DATA;
        // Example: a max stage index of 4 sends passNum 5.
        int passNum = HxTollgateManager.instance().GetMaxStageIndex() + 1;
        // The request body is built by hand as JSON, for example {"passNum":5}.
        t.serverData = "{\"passNum\":" + Runtime.toString(passNum) + "}";
        HxMessageManager.instance().sendMessage(t.gcontent());
    }

    //外面章节点击进入场景
    public virtual void gotoEnterScene(string diff)
    {
        // Entry is allowed only when the server level of the chosen difficulty is no higher than
        // the gate's pass status; otherwise a notice is shown and nothing changes.
        if (HxTollgateType.getLevelByServer(diff) <= this.currentTollgate.getPassStatus())
        {
            // Closes the gate panel (mode 3) and switches the map to mode 3 before the scene
            // loads.
            this.worldMap.SelectGateOut(3, default(object));
            this.worldMap.initMap(3, default(object));
            object task = HxTaskList.instance().getOnTask();
            // The guide is notified only when an active task exists and its Id is present and not
            // an empty string.
            if ((task != default(object)) && (Runtime.getField(task, "Id", 16379, true) != default(object)) && !Runtime.eq(Runtime.getField(task, "Id", 16379, true), string.Empty))
            {
                HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_QUEST_TO_FINISH_STATUS, HxNewGuide.instance().CurTaskId());
            }
            // The current gate and difficulty must be set before setSceneInfo and data_init, which
            // prepare the scene for them.
            HxTollgateManager.instance().setCurrentTollgate(this.currentTollgate.stageId, default(haxe.lang.Null<bool>));
            HxTollgateManager.instance().setCurrentDifficulty(diff, default(haxe.lang.Null<bool>));
            HxDuplicate.instance().setSceneInfo();
            HxDuplicate.instance().data_init(default(haxe.lang.Null<int>));
        }
        else
        {
            HxMessageManager.Notice(HxTEXT.OneString(1), default(object));
        }
    }

    //单个章节关卡
    public virtual object getGateInfo(string gateId)
    {
        // Stored first because the reward reply and setHeroInfo read this gate later.
        this.currentTollgate = HxTollgateManager.instance().getTollgateByGateId(gateId);

        // Tagged Mark "WorldMap" with Id LOAD_RewardByIds, which is the first branch DataReady
        // checks.
        HxDataManager.instance().loadRewardsByIds(new DynamicObject(new Array<int>(new int[]
        {
            858745901
        }), new Array<object>(new object[]
        {
            "WorldMap"
        }), new Array<int>(new int[]
        {
            16379
        }), new Array<double>(new double[] 
        {
            HxDataManager.LOAD_RewardByIds
        })), this.currentTollgate.getRewardArr());
        // The guide key ends with the gate's index, so each gate can start its own step.
        HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_OPEN_PANEL, HxGuideCondition.ACT_PANEL_MAP_LEVEL + "_" + Runtime.toString(this.currentTollgate.index()));//3.11章节章关卡点击
        // Always returns null; results arrive later through DataReady.
        return default(object);
    }
    
    //组合场景地图数据
    public virtual object getMapData()
    {
        // Builds the map data for the chapter in Charter: known gates go into TotalGate with name,
        // positions, completion and id, and rows the tollgate manager does not know go into
        // LockGate with positions only.
        object t = new DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
        object a;
        Array t1 = new Array<object>(new object[]{});
        Array t2 = new Array<object>(new object[]{});
        
        // Current gate id, compared with each row's id to find CurrentGate.
        string guanqia = HxTollgateManager.instance().getCurrentTollgate();
        Runtime.setField(t, "CurrentChapter", 101909620, this.areaId);
        int length = (int)Runtime.getField_f(Charter, "length", 520590566, true);
        for (int i = 0; i < length; i++)
        {
            // A null result means the manager has no gate for this id, so the row is treated as
            // locked.
            HxTollgate gate = HxTollgateManager.instance().getTollgateByGateId(Runtime.toString(Runtime.getField(Charter[i], "id", 23515, true)));
            if (gate != null)
            {
                a = new DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
                Runtime.setField(a, "Name", 869834347, Runtime.getField(Charter[i], "name", 1224700491, true));
                Runtime.setField(a, "PosX", 892711012, Runtime.getField(Charter[i], "posX", 1247577156, true));
                Runtime.setField(a, "PosY", 892711013, Runtime.getField(Charter[i], "posY", 1247577157, true));
                Runtime.setField(a, "PosZ", 892711014, Runtime.getField(Charter[i], "posZ", 1247577158, true));

                Runtime.setField(a, "X", 88, Runtime.getField(Charter[i], "x", 120, true));
                Runtime.setField(a, "Y", 89, Runtime.getField(Charter[i], "y", 121, true));
                // Complete means a pass status of at least LEVEL_PASS.
                Runtime.setField(a, "IsComplete", 1898452707, gate.getPassStatus() >= HxTollgateType.LEVEL_PASS);
                Runtime.setField(a, "GateId", 170821350, Runtime.getField(Charter[i], "id", 23515, true));
                Runtime.setField(a, "Activation", 879041718, 0);
                // CurrentGate is the row's index inside TotalGate, not inside Charter. Example:
                // rows [A known, B unknown, C known and current] give TotalGate [A, C] and
                // CurrentGate 1. If no row matches, CurrentGate is not set.
                if (Runtime.eq(guanqia, Runtime.getField(Charter[i], "id", 23515, true)))
                {
                    Runtime.setField(t, "CurrentGate", 1629711044, (int)Runtime.getField_f(t1, "length", 520590566, true));
                }
                Runtime.callField(t1, "push", 1247875546, ((Array)(new Array<object>(new object[]{a}))));
            }
            else
            {
                // Locked rows carry only coordinates, stored under the same keys used for X, Y,
                // PosX, PosY and PosZ above.
                object o = default(object);
                object PosX1 = Runtime.getField(Charter[i], "posX", 1247577156, true);
                object PosY1 = Runtime.getField(Charter[i], "posY", 1247577157, true);
                object PosZ1 = Runtime.getField(Charter[i], "posZ", 1247577158, true);
                object x1 = Runtime.getField(Charter[i], "x", 120, true);
                object y1 = Runtime.getField(Charter[i], "y", 121, true);

                o = new DynamicObject(new Array<int>(new int[]{88,89,892711012,892711013,892711014}), new Array<object>(new object[]{x1,y1,PosX1,PosY1,PosZ1}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
                Runtime.callField(t2, "push", 1247875546, ((Array)(new Array<object>(new object[]{o}))));
            }
        }
        // Player name, role colour and title list are added so the view has everything in one
        // object.
        Runtime.setField(t, "TotalGate", 49056719, t1);
        Runtime.setField(t, "LockGate", 1664438198, t2);
        Runtime.setField(t, "UserName", 1702260310, HxRoleUser.getNickName());
        Runtime.setField(t, "Color", 1569317187, HxConstant.getEColorbyIndex(Hx_Hero_HeroManager.instance().getRoleHero().getQuality()));
        Runtime.setField(t, "HeroTitleList", 1596994204, HxPeopleProperty.instance().heroTitleList);
        return t;
    }

    /// <summary>
    /// Starts loading a chapter map; the stage-charter reply then reaches DataReady. A missing mark
    /// means -1 and a missing isGang means false.
    /// </summary>
    public virtual void getCurrentMap(haxe.lang.Null<int> __temp_mark334, haxe.lang.Null<bool> __temp_isGang335)
    {
        bool isGang = !__temp_isGang335.hasValue ? false : __temp_isGang335.value;
        int mark = !__temp_mark334.hasValue ? - 1 : __temp_mark334.value;
        // Gang maps use mark as the area and tag the request "gang", so DataReady stores Charter
        // but draws nothing.
        if (isGang)
        {
            this.areaId = mark;
            HxDataManager.instance().loadStageByareaId(new DynamicObject(new Array<int>(new int[]
            {
                858745901
            }), new Array<object>(new object[]
            {
                "gang"
            }), new Array<int>(new int[]
            {
                16379
            }), new Array<double>(new double[]
            {
                HxDataManager.LOAD_StageCharter_ID
            })), mark);
        }
        else
        {
            // 章节 
            
            if (mark == -1)
            {//原来的章节id ，区分是初始化，还是切换章节
                // With no mark, the area comes from the player's current gate and isInit is set so
                // that DataReady releases the loading screen.
                this.isInit = true;
                HxTollgate gate = HxTollgateManager.instance().getTollgateByGateId(HxTollgateManager.instance().getCurrentTollgate());
                this.areaId = gate.getAreaId();
            }
            else
            {
                this.isInit = false;
                this.areaId = mark;
            }
            // The "worldMap" tag and the LOAD_StageCharter_ID Id are what DataReady checks before
            // it draws the map.
            HxDataManager.instance().loadStageByareaId(new DynamicObject(new Array<int>(new int[]
            {
                858745901
            }), new Array<object>(new object[]
            {
                "worldMap"
            }), new Array<int>(new int[]
            {
                16379
            }), new Array<double>(new double[]
            {
                HxDataManager.LOAD_StageCharter_ID
            })), this.areaId);
        }
    }

    /// <summary>
    /// Numeric field writes by runtime hash; only areaId and count are handled here, and the value
    /// is truncated to int.
    /// </summary>
    public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties)
    {
        switch (hash)
        {
            case 794331336:
            {
                return this.areaId = ((int) (value));
            }
            
            case 1248019663:
            {
                return this.count = ((int) (value));
            }
            
            default:
            {
                return base.__hx_setField_f(@field, hash, value, handleProperties);
            }
            
        }
    }
    

    /// <summary>
    /// Object field writes by runtime hash; array fields are cast to the element type they are
    /// declared with, and unknown hashes go to the base class.
    /// </summary>
    public override object __hx_setField(string @field, int hash, object value, bool handleProperties)
    {
        switch (hash)
        {
            case 613116778:
            {
                return this.worldMap = ((HxWorldMap) (value));
            }
            
            case 1764525471:
            {
                return this.currentTollgate = ((HxTollgate) (value));
            }
            
            case 794331336:
            {
                return this.areaId = ((int) (haxe.lang.Runtime.toInt(value)));
            }
            
            case 1663172634:
            {
                return this.isInit = ((bool) (value));
            }
            
            case 483168427:
            {
                return this.Charter = ((Array) (value));
            }
            
            case 1014006844:
            {
                return this.chapterDatas = ((Array<object>) (((Array) (value)).cast<object>()));
            }
            
            case 1248019663:
            {
                return this.count = ((int) (haxe.lang.Runtime.toInt(value)));
            }
            
            case 1600790286:
            {
                return this.itemArr = ((Array) (value));
            }
            
            case 400761506:
            {
                return this.mapPosData = ((Array<object>) (((Array) (value)).cast<object>()));
            }
            
            default:
            {
                return base.__hx_setField(@field, hash, value, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Reads by hash: fields return their value and methods return a new Closure bound to this
    /// instance; unknown hashes go to the base class.
    /// </summary>
    public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
    {
        switch (hash)
        {
            
            case 613116778:
            {
                return this.worldMap;
            }
            case 1764525471:
            {
                return this.currentTollgate;
            }
            
            case 794331336:
            {
                return this.areaId;
            }
            
            case 1663172634:
            {
                return this.isInit;
            }
            
            case 483168427:
            {
                return this.Charter;
            }
            
            case 597699609:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "getCurrentMap", 597699609)));
            }
            
            case 1992331504:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "getMapData", 1992331504)));
            }
            
            case 609518287:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "getGateInfo", 609518287)));
            }
            
            case 682658967:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "gotoEnterScene", 682658967)));
            }
            
            case 1014006844:
            {
                return this.chapterDatas;
            }
            
            case 1795271643:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "getMapUserData", 1795271643)));
            }
            
            case 2111314719:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "DgetMapUserData", 2111314719)));
            }
            
            case 1465407614:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "releaseTimer", 1465407614)));
            }
            
            
            
            case 1248019663:
            {
                return this.count;
            }
            
            case 1106357586:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "TimeRunning", 1106357586)));
            }
            
            case 1603892112:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "getRandomRoute", 1603892112)));
            }
            
            case 60091210:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "setHeroInfo", 60091210)));
            }
            
            case 704768392:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "equipTips", 704768392)));
            }
            
            case 1600790286:
            {
                return this.itemArr;
            }
            
            case 400761506:
            {
                return this.mapPosData;
            }
            
            case 1316815289:
            {
                return ((haxe.lang.Function) (new haxe.lang.Closure(this, "DataReady", 1316815289)));
            }
            default:
            {
                return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Numeric reads for the two int fields, so the runtime can read them without boxing.
    /// </summary>
    public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
    {
        switch (hash)
        {
            case 794331336:
            {
                return this.areaId;
            }
            
            case 1248019663:
            {
                return this.count;
            }
            
            default:
            {
                return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
            }
            
        }
    }
    
    /// <summary>
    /// Calls methods by hash with untyped arguments, converting each one to the parameter type.
    /// </summary>
    public override object __hx_invokeField(string @field, int hash, Array dynargs)
    {
        switch (hash)
        {
            case 597699609:
            {
                this.getCurrentMap(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), haxe.lang.Null<object>.ofDynamic<bool>(dynargs[1]));
                
                // Methods without a return value break out of the switch and reach the null return
                // below.
                break;
            }
            
            case 1992331504:
            {
                return this.getMapData();
            }
            
            case 609518287:
            {
                return this.getGateInfo(haxe.lang.Runtime.toString(dynargs[0]));
            }
            
            case 682658967:
            {
                this.gotoEnterScene(haxe.lang.Runtime.toString(dynargs[0]));
                
                break;
            }
            
            
            case 1795271643:
            {
                this.getMapUserData();
                
                break;
            }
            
            case 2111314719:
            {
                this.DgetMapUserData(dynargs[0]);
                
                break;
            }
            
            case 1465407614:
            {
                this.releaseTimer();
                
                break;
            }
            
            
            
            case 1106357586:
            {
                this.TimeRunning(haxe.lang.Runtime.toInt(dynargs[0]));
                
                break;
            }
            
            case 1603892112:
            {
                this.getRandomRoute();
                
                break;
            }
            
            case 60091210:
            {
                this.setHeroInfo(((Array) (dynargs[0])), haxe.lang.Runtime.toInt(dynargs[1]));
                
                break;
            }
            
            case 704768392:
            {
                this.equipTips(haxe.lang.Runtime.toInt(dynargs[0]));
                
                break;
            }
            
            
            
            case 1316815289:
            {
                this.DataReady(dynargs[0]);

                break;
            }
            default:
            {
                return base.__hx_invokeField(@field, hash, dynargs);
            }
            
        }
        
        // Result for every method here that returns no value.
        return default(object);
    }
    
    
    
    /// <summary>
    /// Adds the nine instance field names, then lets the base class add its own.
    /// </summary>
    public override void __hx_getFields(Array<object> baseArr)
    {
        baseArr.push("worldMap");
        baseArr.push("currentTollgate");
        baseArr.push("areaId");
        baseArr.push("isInit");
        baseArr.push("Charter");
        baseArr.push("chapterDatas");
        baseArr.push("count");
        baseArr.push("itemArr");
        baseArr.push("mapPosData");
        base.__hx_getFields(baseArr);
    }
    
    
    
}
