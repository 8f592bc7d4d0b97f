/*
 * Runs the sweep panel's UI flow as a lazily built singleton paired with HxSweepControl:
 * instance() creates it and runs init(), which links the two objects. UI events arrive in event_in
 * as dynamic objects. They are routed by their EventNode, EventFrom and EventThingsName fields
 * into control calls, guide notifications or outgoing messages. sweepOut and sweepCoolOut turn an
 * integer mark from the static constants into a five-field message sent through a method called by
 * name on root, so root must be assigned before either of them sends. The reflection overrides at
 * the end expose root, sweepControl and the public methods to the Haxe runtime by field-name hash.
 */
using System;
using haxe.lang;

public class HxSweep : haxe.lang.HxObject
{
    public HxSweep()
    {
        // The constructor body lives in the static __hx_ctor, which sets nothing, so a new object
        // has null root and sweepControl until they are assigned.
        HxSweep.__hx_ctor(this);
    }

    /// <summary>
    /// Skips __hx_ctor entirely; __hx_createEmpty uses it so the runtime can build a blank
    /// instance.
    /// </summary>
    public HxSweep(haxe.lang.EmptyObject empty) {}

    static HxSweep()
    {
        // Mark codes are compared by value in sweepOut and sweepCoolOut, so each must differ from
        // every other mark the same method tests, or the earlier branch would take over. The
        // equipment marks 1 to 6 and 903 also serve as the type argument to getSweepList in
        // event_in.
        HxSweep.Sweep_Init = 8;
        HxSweep.Sweep_Show = 9;
        HxSweep.Sweep_Hide = 10;
        HxSweep.Sweep_Weapons = 1;
        HxSweep.Sweep_Cloak = 6;
        HxSweep.Sweep_Clothes = 2;
        HxSweep.Sweep_Belt = 4;
        HxSweep.Sweep_Ornaments = 3;
        HxSweep.Sweep_Boots = 5;
        HxSweep.Sweep_StoneStars = 903;
        HxSweep.Sweep_Sweep = 11;
        HxSweep.Sweep_Result = 12;
        HxSweep.Sweep_SweepCool = 13;
        HxSweep.CoolTip_Init = 14;
        HxSweep.CoolTip_Show = 15;
        HxSweep.CoolTip_Hide = 16;
        HxSweep.SweepResult_Hide = 17;
        // Starts false, so the first cooldown clear after startup asks for confirmation through
        // the tip.
        HxSweep.notTipAgain = false;
    }

    public static void __hx_ctor(HxSweep __temp_me287)
    {
    }

    public static HxSweep instance()
    {
        // Created on the first call only, and init() runs once here, so later calls reuse the same
        // linked control. Objects made with new directly skip init and keep sweepControl null.
        if ((HxSweep.m_instance == null))
        {
            HxSweep.m_instance = new HxSweep();
            HxSweep.m_instance.init();
        }

        return HxSweep.m_instance;
    }

    public static object __hx_createEmpty()
    {
        // Used by the runtime to get an instance without running __hx_ctor.
        return new HxSweep(haxe.lang.EmptyObject.EMPTY);
    }

    public static object __hx_create(Array arr)
    {
        // The argument array is ignored; it builds through the normal constructor, which does not
        // call init.
        return new HxSweep();
    }

    /// <summary>
    /// Cached singleton behind instance(); it is public, so assigning it changes what instance()
    /// returns.
    /// </summary>
    public static HxSweep m_instance;

    public static int Sweep_Init;

    public static int Sweep_Show;

    public static int Sweep_Hide;

    public static int Sweep_Weapons;

    public static int Sweep_Cloak;

    public static int Sweep_Clothes;

    public static int Sweep_Belt;

    public static int Sweep_Ornaments;

    public static int Sweep_Boots;

    public static int Sweep_StoneStars;

    public static int Sweep_Sweep;

    public static int Sweep_Result;

    public static int Sweep_SweepCool;

    public static int CoolTip_Init;

    public static int CoolTip_Show;

    public static int CoolTip_Hide;

    public static int SweepResult_Hide;

    /// <summary>
    /// When true, a SweepCool click clears the cooldown at once instead of first showing the
    /// confirmation tip. Within this class it is only set from the tip's Sure event, and being
    /// static it is shared by all instances.
    /// </summary>
    public static bool notTipAgain;

    /// <summary>
    /// Filled by init() with HxSweepControl.instance(); MenuOpen, UICreated and event_in
    /// dereference it without a null check, so init must run first.
    /// </summary>
    public HxSweepControl sweepControl;

    /// <summary>
    /// Receiver of the event_out and event_out_asyn calls made by name in sweepOut and
    /// sweepCoolOut. This class assigns it only through the reflection setters, so it has to be set
    /// before any message can be sent.
    /// </summary>
    public object root;

    public virtual void MenuOpen(haxe.lang.Null<int> __temp_type284)
    {
        // A missing type falls back to 1, the same value as Sweep_Weapons; it is stored on the
        // control as initType before the window is requested.
        int type = ( (!__temp_type284.hasValue) ? (1) : ((__temp_type284).@value) );
        ((HxSweepControl) this.sweepControl ).@initType = type;
        // Builds the window request with one object field holding this instance and one numeric
        // field holding the sweep window id as a double, then passes it to HxCreate.Create with no
        // flag value.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Sweep) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Runs once the panel's UI exists: notifies the guide, registers the sweep entry with
        // HxLoading, then has the control set up its cooldown.
        HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
        HxLoading.Register(HxLoading.Sweep, default(haxe.lang.Null<bool>));
        this.sweepControl.initSweepCD();
    }

    public virtual void event_in(object _v)
    {
        // Only events whose EventNode is Sweep are handled. EventFrom then picks the source panel
        // and EventThingsName the action; any unmatched combination is ignored without effect.
        if ((global::haxe.lang.Runtime.eq(((object) (global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true)) ), ((object) ("Sweep") ))))
        {
            if ((global::haxe.lang.Runtime.eq(((object) (global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true)) ), ((object) ("UISweep") ))))
            {
                object _sw1 = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
                if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Hide") ))))
                {
                    // Closing the main panel goes through sweepCoolOut, which owns the Sweep_Hide
                    // branch, and then tells the guide that the panel was closed.
                    this.sweepCoolOut(new haxe.lang.Null<int>(HxSweep.Sweep_Hide, true), null);
                    HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_SHAO_DANG, ((object) (HxGuideCondition.PARAMS_CLOSE_PANEL) ));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Weapons") ))))
                {
                    // Each equipment tab sends the control's list for that type to the panel under
                    // the same mark, so the mark values double as list type keys.
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Weapons, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_Weapons) ) ), null));
                    // After the weapon list is sent, the bag count of this one item drives guide
                    // progress, and only a count from 1 to 7 goes on.
                    Hx_Goods_Goods g = ((Hx_Goods_Goods) (HxBagControl.instance().getGoodByProtoId("it:111001sp")) );
                    int _num = g.getAmount();
                    if (( (_num != 0) && (_num < 8) ))
                    {
                        // Reads the part after the first colon of the current guide task id as an
                        // integer; the guide event is sent only when that number is between 92 and
                        // 97.
                        int index = global::Std.parseInt(global::haxe.lang.Runtime.toString(global::haxe.lang.StringExt.split(((string) (HxNewGuide.instance().CurTaskId()) ), ((string) (":") ))[1])).@value;
                        if (( (index > 91) && (index < 98) ))
                        {
                            // The guide key is guidTask: followed by 90 plus the count. When the
                            // count exceeds 1, an underscore and the count minus 1 are appended.
                            // For example, a count of 3 gives guidTask:93_2 and a count of 1 gives
                            // guidTask:91.
                            HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_SHAO_DANG, ((object) (global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(((string) ("guidTask:") ), global::haxe.lang.Runtime.toString((90 + _num))), ((string) (( ( (_num == 1) || (_num == 0) ) ? ("") : (global::haxe.lang.Runtime.concat(((string) ("_") ), global::haxe.lang.Runtime.toString((_num - 1)))) )) ))) ));
                        }

                    }

                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Cloak") ))))
                {
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Cloak, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_Cloak) ) ), null));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Clothes") ))))
                {
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Clothes, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_Clothes) ) ), null));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Belt") ))))
                {
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Belt, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_Belt) ) ), null));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Ornaments") ))))
                {
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Ornaments, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_Ornaments) ) ), null));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Boots") ))))
                {
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Boots, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_Boots) ) ), null));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("StoneStars") ))))
                {
                    // The stone stars tab uses 903 as both the mark and the list type.
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_StoneStars, true), ((HxSweepControl) this.sweepControl ).getSweepList(( ((int) (HxSweep.Sweep_StoneStars) ) ), null));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("Sweep") ))))
                {
                    ((HxSweepControl) this.sweepControl ).beginMoupup(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), ( ((int) (1) ) ));
                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("SweepTen") ))))
                {
                    // A ten-run sweep needs role level 40 or more; below that a fixed text notice
                    // is shown and nothing starts. The single sweep has no level check; both pass
                    // EventParam to beginMoupup with a count of 1 or 10.
                    if ((HxRoleUser.instance().getLevel() >= 40))
                    {
                        ((HxSweepControl) this.sweepControl ).beginMoupup(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), ( ((int) (10) ) ));
                    }
                    else
                    {
                        HxMessageManager.Notice(( HxTEXT.OneString(( ((int) (162) ) )) ), null);
                    }

                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("SweepCool") ))))
                {
                    // With notTipAgain set, the cooldown is cleared immediately; otherwise the
                    // confirmation tip is filled and then shown, in that order.
                    if (HxSweep.notTipAgain)
                    {
                        ((HxSweepControl) this.sweepControl ).clearCD();
                    }
                    else
                    {
                        // CDTime is treated as milliseconds: it is floored to whole seconds,
                        // divided by 60 and rounded up, so 61500 gives 61 seconds and then 2
                        // minutes. Any remainder counts as a full minute, and the result becomes
                        // the tip's parameter.
                        this.sweepCoolOut(new haxe.lang.Null<int>(HxSweep.CoolTip_Init, true), ((object) ((((int) (global::System.Math.Ceiling((((int) (global::System.Math.Floor((((double) (((HxSweepControl) this.sweepControl ).CDTime) ) / 1000))) ) / ((double) (60) ))))) )) ));
                        this.sweepCoolOut(new haxe.lang.Null<int>(HxSweep.CoolTip_Show, true), null);
                    }

                }
                else if ((global::haxe.lang.Runtime.eq(_sw1, ((object) ("CheckInfo") ))))
                {
                    // Parses EventParam into a goods object and opens its tooltip with no index
                    // and no extra argument.
                    object goods = Hx_Goods_GoodsParser.GetGoods(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
                    HxDes.CreateTips(goods, default(haxe.lang.Null<int>), null);
                }

            }
            else if ((global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), ((object) ("UISystemTip") ))))
            {
                // Events from the system tip: Hide just closes it, while Sure clears the cooldown,
                // closes the tip and stores EventParam as notTipAgain.
                object _sw2 = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
                if ((global::haxe.lang.Runtime.eq(_sw2, ((object) ("Hide") ))))
                {
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.CoolTip_Hide, true), null);
                }
                else if ((global::haxe.lang.Runtime.eq(_sw2, ((object) ("Sure") ))))
                {
                    ((HxSweepControl) this.sweepControl ).clearCD();
                    this.sweepOut(new haxe.lang.Null<int>(HxSweep.CoolTip_Hide, true), null);
                    // EventParam is cast straight to bool, so a value that is not a boolean throws
                    // here; a true value makes later SweepCool clicks skip the tip.
                    HxSweep.notTipAgain = ((bool) (global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
                }

            }
            else if ((global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), ((object) ("UISweepResult") ))))
            {
                object _sw3 = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
                if ((global::haxe.lang.Runtime.eq(_sw3, ((object) ("Hide") ))))
                {
                    // Only Hide is handled for the result panel, and it is routed through the
                    // SweepResult_Hide branch of sweepCoolOut.
                    this.sweepCoolOut(new haxe.lang.Null<int>(HxSweep.SweepResult_Hide, true), null);
                }

            }

        }

    }

    public virtual void sweepCoolOut(haxe.lang.Null<int> __temp_mark285, object param)
    {
        // A null mark becomes 1, which no branch here matches, so the call then does nothing.
        // Every branch sends its message through event_out_asyn.
        int mark = ( (!__temp_mark285.hasValue) ? (1) : ((__temp_mark285).@value) );
        if (mark == HxSweep.CoolTip_Init)
        {
            // Each message is a dynamic object whose five field hashes come in one order:
            // EventFrom, EventNode, a third field set to click, EventParam and EventThingsName.
            // Here the target is HxSweep with SystemTipInit, and the cooldown minutes are the
            // parameter.
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("SystemTipInit") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.CoolTip_Show)
        {
            // Shows the tip after CoolTip_Init has filled it; event_in sends these two marks back
            // to back.
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSystemTip") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Show") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Hide)
        {
            // Restores the main menu camera state named SHmain, then sends Hide to HxSweep, then
            // reports a back step to the guide, in that order.
            HxMainMenu.instance().cameraCloseOrOpen(((string) ("SHmain") ));
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Hide") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
            HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_BACK);
        }
        else if (mark == HxSweep.SweepResult_Hide)
        {
            // Closes the result panel by sending Hide to HxSweepResult.
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweepResult") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Hide") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }

    }

    public virtual void sweepOut(haxe.lang.Null<int> __temp_mark286, object param)
    {
        // A null mark becomes 1, equal to Sweep_Weapons, so it sends the Weapons message. Init and
        // Show go through event_out, while every other branch uses event_out_asyn; a mark with no
        // branch does nothing.
        int mark = ( (!__temp_mark286.hasValue) ? (1) : ((__temp_mark286).@value) );
        if (mark == HxSweep.Sweep_Init)
        {
            // Init and Show target HxSweep and pass param unchanged.
            global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Init") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Show)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Show") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
            // Show is followed by a guide next-step notice, the same pair of conditions that
            // UICreated sends.
            HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
        }
        else if (mark == HxSweep.Sweep_Weapons)
        {
            // Equipment marks carry the list from getSweepList as param, with the tab name as
            // EventThingsName.
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Weapons") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Cloak)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Cloak") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Clothes)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Clothes") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Belt)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Belt") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Ornaments)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Ornaments") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Boots)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Boots") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_StoneStars)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("StoneStars") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Sweep)
        {
            // Sweep_Sweep asks HxSweep for ResultInit, and Sweep_Result shows HxSweepResult;
            // neither mark is sent from within this class.
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweep") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("ResultInit") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_Result)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSweepResult") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Show") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.Sweep_SweepCool)
        {
            // Sweep_SweepCool and CoolTip_Hide both target HxSystemTip, with SweepCool and Hide as
            // the action.
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSystemTip") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("SweepCool") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }
        else if (mark == HxSweep.CoolTip_Hide)
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxSystemTip") ), ((object) ("Sweep") ), ((object) ("click") ), param, ((object) ("Hide") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
        }

    }

    public virtual void init()
    {
        // Takes the control singleton and links it back to this object through its sweep field,
        // and only then calls its init, so the back link is already in place during that call.
        this.sweepControl = HxSweepControl.instance();
        ((HxSweepControl) this.sweepControl ).sweep = this;
        ((HxSweepControl) this.sweepControl ).init();
    }

    /// <summary>
    /// Empty, and reachable through reflection under its own name.
    /// </summary>
    public virtual void destory()
    {
    }

    public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties)
    {
        // Handles only root's hash: the double is stored boxed in root and returned converted
        // back, and other names go to the base.
        switch (hash)
        {
            case (int) (1269755426) :
            {
                return global::haxe.lang.Runtime.toDouble(this.root = value);
            }

        }

        return base.__hx_setField_f(@field, hash, value, handleProperties);
    }

    public override object __hx_setField(string @field, int hash, object value, bool handleProperties)
    {
        // Assigns root or sweepControl by field hash; the cast to HxSweepControl throws for any
        // value that is neither that type nor null. Unknown hashes fall to the base.
        switch (hash)
        {
            case (int) (1269755426) :
            {
                return this.root = (object) value;
            }

            case (int) (1944474321) :
            {
                return this.sweepControl = (HxSweepControl) value;
            }

            default:
            {
                return base.__hx_setField(@field, hash, value, handleProperties);
            }

        }

    }

    public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
    {
        // Field hashes return the current root or sweepControl. Method hashes return a Closure
        // bound to this instance and the method name, which is later called through
        // __hx_invokeField.
        switch (hash)
        {
            case (int) (612624596) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("destory"), hash);
            }

            case (int) (1269755426) :
            {
                return this.root;
            }

            case (int) (1169898256) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("init"), hash);
            }

            case (int) (1944474321) :
            {
                return this.sweepControl;
            }

            case (int) (1508621826) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("sweepOut"), hash);
            }

            case (int) (32024761) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("sweepCoolOut"), hash);
            }

            case (int) (1088435754) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("event_in"), hash);
            }

            case (int) (944129524) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("UICreated"), hash);
            }

            case (int) (701820201) :
            {
                return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("MenuOpen"), hash);
            }

            default:
            {
                return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
            }

        }

    }

    public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
    {
        // Reads root as a double for the runtime's numeric field access.
        switch (hash)
        {
            case (int) (1269755426) :
            {
                return global::haxe.lang.Runtime.toDouble(this.root);
            }

        }

        return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
    }

    public override object __hx_invokeField(string @field, int hash, global::Array dynargs)
    {
        // Calls the method that matches the hash, with its arguments taken from dynargs. Int
        // parameters are unwrapped with Null.ofDynamic, so a null argument arrives as a missing
        // value and takes the method's default of 1. Every handled call returns null.
        switch (hash)
        {
            case (int) (612624596) :
            {
                this.destory();
                break;
            }

            case (int) (1169898256) :
            {
                this.init();
                break;
            }

            case (int) (1508621826) :
            {
                this.sweepOut(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
                break;
            }

            case (int) (32024761) :
            {
                this.sweepCoolOut(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
                break;
            }

            case (int) (1088435754) :
            {
                this.event_in(dynargs[0]);
                break;
            }

            case (int) (944129524) :
            {
                this.UICreated(dynargs[0]);
                break;
            }

            case (int) (701820201) :
            {
                this.MenuOpen(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]));
                break;
            }

            default:
            {
                return base.__hx_invokeField(@field, hash, dynargs);
            }

        }

        return null;
    }

    /// <summary>
    /// Adds this class's two instance fields before the base appends its own.
    /// </summary>
    public override void __hx_getFields(global::Array<object> baseArr)
    {
        baseArr.push("root");
        baseArr.push("sweepControl");
        base.__hx_getFields(baseArr);
    }

}
