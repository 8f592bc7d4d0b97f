/*
 * Rebuilds coloured bitmap text as children of this transform. change_text destroys every existing
 * child and configures a Color_Text_Bmp with the inspector style lists, shader, texture and layout
 * limits. It renders the string unless it is empty and stores the resulting height in
 * FontTotalHeight. Start renders Text once unless TextChangeDynamic is set, which leaves rendering
 * to callers of change_text.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
public class Color_Text_Bmp_Main : MonoBehaviour
{
    public bool TextChangeDynamic;
    public Transform[] FontStylesList;
    public Transform[] LinkedFontStylesList;
    public Transform[] BmpStylesList;
    public Shader TextShader;
    public Texture TextTexture;
    public string Text;
    public double LineSpace;
    public double MaxWidth;
    public double MaxHeight;
    public float FontTotalHeight;
    private bool IfCreateLinkBack;

    public Color_Text_Bmp_Main()
    {
        this.Text = string.Empty;
    }

    public virtual void Start()
    {
        if (!this.TextChangeDynamic)
        {
            this.change_text(this.Text);
        }
    }

    public virtual void set_if_create_link_back(bool _value)
    {
        this.IfCreateLinkBack = _value;
    }

    public virtual void change_text(string _v)
    {
        this.clear();
        var colorText = new Color_Text_Bmp();
        colorText.FontStylesList = this.FontStylesList;
        colorText.LinkedFontStylesList = this.LinkedFontStylesList;
        colorText.BmpList = this.BmpStylesList;
        colorText.TextShader = this.TextShader;
        colorText.TextTexture = this.TextTexture;
        colorText._parent = this.transform;
        colorText.LineSpace = this.LineSpace;
        colorText.myString = _v;
        colorText.MaxWidth = this.MaxWidth;
        colorText.MaxHeight = this.MaxHeight;
        if (_v != string.Empty)
        {
            // An empty string skips printing, but FontTotalHeight is still read from
            // get_total_height.
            colorText.print();
        }
        this.FontTotalHeight = (float)colorText.get_total_height();
        if (this.IfCreateLinkBack)
        {
            // Sent only after set_if_create_link_back(true); DontRequireReceiver keeps it silent
            // when no component here handles it.
            this.SendMessage("on_color_text_create_complete", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void clear()
    {
        // Children are gathered first, and DestroyImmediate removes them before new text is built
        // in the same call.
        var tempList = new List<GameObject>();
        foreach (Transform child in this.transform)
        {
            tempList.Add(child.gameObject);
        }
        tempList.ForEach(child => UnityEngine.Object.DestroyImmediate(child));
    }
}
