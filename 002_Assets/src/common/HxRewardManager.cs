using System;
using haxe.lang;

// The rewards of the gate the player looks at (rows of sh_reward, one a difficulty): each row's randoms
// (a JSON list of {code}) names what it gives, a hero (a code of sh_hero) or goods (an item id).
public class HxRewardManager : haxe.lang.HxObject
{
    public HxRewardManager()
    {
        HxRewardManager.__hx_ctor(this);
    }

    public HxRewardManager(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxRewardManager __temp_me1)
    {
        __temp_me1.gateReward = new global::Array<object>(new object[]{});
    }

    public static HxRewardManager instance()
    {
        if ((HxRewardManager.m_instance == null))
        {
            HxRewardManager.m_instance = new HxRewardManager();
        }

        return HxRewardManager.m_instance;
    }

    public static HxRewardManager m_instance;

    public global::Array gateReward;

    public virtual void setGateReward(global::Array rows)
    {
        this.gateReward = rows;
    }

    // The hero ids among the gate's rewards, in difficulty order.
    public virtual global::Array<object> getGateHeroReward()
    {
        global::Array<object> ids = new global::Array<object>(new object[]{});
        global::Array<object> codes = this.getGateCodes();
        for (int i = 0; i < codes.length; i++)
        {
            if (( HxDataManager.instance().getHeroSO(global::haxe.lang.Runtime.toString(codes[i])) != null ))
            {
                ids.push(codes[i]);
            }
        }

        return ids;
    }

    // The item ids among the gate's rewards, in difficulty order.
    public virtual global::Array<object> getGateItemReward()
    {
        global::Array<object> ids = new global::Array<object>(new object[]{});
        global::Array<object> codes = this.getGateCodes();
        for (int i = 0; i < codes.length; i++)
        {
            if (( HxDataManager.instance().getHeroSO(global::haxe.lang.Runtime.toString(codes[i])) == null ))
            {
                ids.push(codes[i]);
            }
        }

        return ids;
    }

    public virtual global::Array<object> getGateCodes()
    {
        global::Array<object> codes = new global::Array<object>(new object[]{});
        for (int i = 0; i < this.gateReward.length; i++)
        {
            global::Array randoms = ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(this.gateReward[i], "randoms")))) );
            for (int j = 0; j < randoms.length; j++)
            {
                codes.push(global::Reflect.field(randoms[j], "code"));
            }
        }

        return codes;
    }
}
