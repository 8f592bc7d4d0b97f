using System;
using haxe.lang;

// The pill soul (type 2) and the loyalty heart (type 1): the main menu opens their window behind the loading sign.
public class HxDrugSoulAndHeart : haxe.lang.HxObject
{
    public HxDrugSoulAndHeart()
    {
        HxDrugSoulAndHeart.__hx_ctor(this);
    }

    public HxDrugSoulAndHeart(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxDrugSoulAndHeart __temp_me1)
    {
    }

    public static HxDrugSoulAndHeart instance()
    {
        if ((HxDrugSoulAndHeart.m_instance == null))
        {
            HxDrugSoulAndHeart.m_instance = new HxDrugSoulAndHeart();
        }

        return HxDrugSoulAndHeart.m_instance;
    }

    public static HxDrugSoulAndHeart m_instance;

    public virtual void initDrugHeartAndSoul(int type)
    {
        if ((type == 1))
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Loyalty) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
        else
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_DanSoul) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    // The window is up: the loading sign that the menu showed goes.
    public virtual void UICreated(object Mark)
    {
        HxLoading.Release(HxLoading.Common, default(haxe.lang.Null<bool>));
    }
}
