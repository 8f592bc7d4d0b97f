using System;
using haxe.lang;

// The player's heroes (Hx_Hero_Hero), filled from the game server's login answer
// ("heros": [{protoId, level, star, lineupPos, strengthenPro, equips: [server goods]}], the role's own hero first).
public class Hx_Hero_HeroManager : haxe.lang.HxObject
{
    public Hx_Hero_HeroManager()
    {
        Hx_Hero_HeroManager.__hx_ctor(this);
    }

    public Hx_Hero_HeroManager(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(Hx_Hero_HeroManager __temp_me1)
    {
        __temp_me1.heros = new global::Array<object>(new object[]{});
    }

    public static Hx_Hero_HeroManager instance()
    {
        if ((Hx_Hero_HeroManager.m_instance == null))
        {
            Hx_Hero_HeroManager.m_instance = new Hx_Hero_HeroManager();
        }

        return Hx_Hero_HeroManager.m_instance;
    }

    public static Hx_Hero_HeroManager m_instance;

    public global::Array<object> heros;

    public virtual void setHeros(global::Array list)
    {
        this.heros = new global::Array<object>(new object[]{});
        for (int i = 0; i < list.length; i++)
        {
            this.addHero(list[i]);
        }
    }

    // One of the server's heroes ({protoId, level, star, lineupPos, strengthenPro, equips}) joins the role's.
    public virtual void addHero(object row)
    {
        this.heros.push(Hx_Hero_HeroManager.heroOf(row));
    }

    // A server's hero, the role's or another role's (the check-equip window's).
    public static Hx_Hero_Hero heroOf(object row)
    {
        Hx_Hero_HeroModel model = new Hx_Hero_HeroModel();
        model.prototypeId = global::haxe.lang.Runtime.toString(global::Reflect.field(row, "protoId"));
        model.so = HxDataManager.instance().getHeroSO(model.prototypeId);
        model.level = global::haxe.lang.Runtime.toInt(global::Reflect.field(row, "level"));
        model.star = global::haxe.lang.Runtime.toInt(global::Reflect.field(row, "star"));
        model.lineupPos = global::haxe.lang.Runtime.toInt(global::Reflect.field(row, "lineupPos"));
        model.strengthenPro = global::haxe.lang.Runtime.toInt(global::Reflect.field(row, "strengthenPro"));
        global::Array equips = ((global::Array) (global::Reflect.field(row, "equips")) );
        for (int j = 0; j < equips.length; j++)
        {
            Hx_Equip equip = ((Hx_Equip) (Hx_Goods_GoodsParser.GetGoods(equips[j])) );
            model.equips[equip.Epart()] = equip;
        }

        return new Hx_Hero_Hero(model);
    }

    public virtual Hx_Hero_Hero getRoleHero()
    {
        return ((Hx_Hero_Hero) (this.heros[0]) );
    }

    public virtual Hx_Hero_Hero getHeroByProtoId(string protoId)
    {
        for (int i = 0; i < this.heros.length; i++)
        {
            if (( ((Hx_Hero_Hero) (this.heros[i]) ).hmodel.prototypeId == protoId ))
            {
                return ((Hx_Hero_Hero) (this.heros[i]) );
            }
        }

        return null;
    }

    // The role's hero, then the heroes in the lineup by their place.
    public virtual global::Array getLineUpHerosAll()
    {
        global::Array<object> lineup = new global::Array<object>(new object[]{this.heros[0]});
        for (int pos = 1; pos <= 9; pos++)
        {
            for (int i = 1; i < this.heros.length; i++)
            {
                if (( ((Hx_Hero_Hero) (this.heros[i]) ).hmodel.getLineupPos() == pos ))
                {
                    lineup.push(this.heros[i]);
                }
            }
        }

        return lineup;
    }

    // The sample rows (sh_hero) of the heroes that the gate the player looks at gives.
    public virtual global::Array getHerosByTollgate()
    {
        global::Array<object> samples = new global::Array<object>(new object[]{});
        global::Array<object> ids = HxRewardManager.instance().getGateHeroReward();
        for (int i = 0; i < ids.length; i++)
        {
            samples.push(HxDataManager.instance().getHeroSO(global::haxe.lang.Runtime.toString(ids[i])));
        }

        return samples;
    }
}
