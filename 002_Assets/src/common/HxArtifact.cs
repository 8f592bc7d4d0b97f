using System;
using haxe.lang;

// The artifacts: the main menu opens their window.
public class HxArtifact : haxe.lang.HxObject
{
    public HxArtifact()
    {
        HxArtifact.__hx_ctor(this);
    }

    public HxArtifact(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxArtifact __temp_me1)
    {
    }

    public static HxArtifact instance()
    {
        if ((HxArtifact.m_instance == null))
        {
            HxArtifact.m_instance = new HxArtifact();
        }

        return HxArtifact.m_instance;
    }

    public static HxArtifact m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Artifact) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
