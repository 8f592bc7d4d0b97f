/*
 * Lays out myString as a row of TextMesh pieces and image prefabs under _parent, wrapping at
 * MaxWidth and stopping once MaxHeight would be exceeded. print walks the characters from _p and
 * passes each to is_tag_format. Plain characters go into the current text mesh, and create_text
 * starts a new mesh when there is none. create_text, new_line and set_bmp_info all move one shared
 * cursor, letterPos, and keep the running sizes _height and _ling_height. _current_text_mesh is
 * the piece that later characters extend.
 */
using UnityEngine;
using System;

[Serializable]
public partial class Color_Text_Bmp
{
    public Transform[] BmpList;
    public Transform[] FontStylesList;
    public Transform[] LinkedFontStylesList;
    public Shader TextShader;
    public Texture TextTexture;
    public Transform _parent;
    public string myString;
    public double LineSpace;
    public double MaxWidth;
    public double MaxHeight;
    private Color NowColor;
    private float Size;
    private string Link;
    private string BmpName;
    /// <summary>
    /// Local position where the next text mesh or image is placed under _parent.
    /// </summary>
    private Vector3 letterPos;
    private Transform _current_text_mesh;
    /// <summary>
    /// Summed height of finished lines, each with its LineSpace added.
    /// </summary>
    private double _height;
    /// <summary>
    /// Height of the current line: the largest space height measured by create_text since the last
    /// new_line.
    /// </summary>
    private double _ling_height;
    private double _ling_width;
    private double line_point_top;
    private double line_point_bottom;
    /// <summary>
    /// Scan index kept as a field, so a later print call resumes where the last one stopped.
    /// </summary>
    private int _p;

    public Color_Text_Bmp()
    {
        // The literal string "null" marks "no link", and create_text tests for it to pick the
        // plain font style.
        this.Link = "null";
        this.BmpName = "null";
        this.letterPos = Vector3.zero;
    }

    public virtual void print()
    {
        for (var length = this.myString.Length; this._p < length; this._p++)
        {
            // A zero MaxHeight disables the limit. With _height 20, _ling_height 10, LineSpace 2
            // and MaxHeight 40, the check is 20+10+2+10 = 42 > 40, so printing stops.
            if (this.MaxHeight != 0 && !((this.get_total_height() + this.LineSpace + this._ling_height) <= this.MaxHeight))
            {
                break;
            }
            var value = this.is_tag_format(this.myString[this._p]);
            if (value == Tag.None)
            {
                // Unity's bool conversion is false for a null or destroyed Transform.
                if (!(bool)this._current_text_mesh)
                {
                    this.create_text();
                }
                var tempText = ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh)));
                var previousText = tempText.text;
                tempText.text = tempText.text + this.myString[this._p];
                if (this.MaxWidth != 0)
                {
                    var bounds = ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).renderer.bounds;
                    // Line width is the mesh's start x plus its rendered width after the new
                    // character is added.
                    this._ling_width = this.letterPos.x + bounds.max.x - bounds.min.x;
                    if (!((this._ling_width) <= this.MaxWidth))
                    {
                        tempText.text = previousText;
                        this._ling_width = 0;
                        this.new_line();
                        this.create_text();
                        // The character is put back on the old mesh, then the index steps back so
                        // the loop's increment retries it on the new line's mesh.
                        this._p--;
                    }
                }
            }
            else if (value == Tag.Create)
            {
                this.create_text();
            }
            else if (value == Tag.CreateNewLine)
            {
                this.create_text();
            }
            else if (value == Tag.Skip)
            {
                continue;
            }
            else if (value == Tag.Bmp)
            {
                this.Link = "null";
                this.create_text();
                this.create_bmp();
            }
        }
        // The final mesh never passes through create_text again, so its link collider is sized
        // here.
        this.reflash_box_click();
    }

    private void reflash_box_click()
    {
        if (this._current_text_mesh == null)
        {
            return;
        }
        if (((UnityEngine.Object)this._current_text_mesh).name == "link")
        {
            var bounds = ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).renderer.bounds;
            var boxCollider = ((BoxCollider)((Component)this._current_text_mesh).GetComponent(typeof(BoxCollider)));
            // The collider matches the rendered bounds. With a width of 4 and a height of 2, the
            // center is (2, -1, 0).
            boxCollider.center = new Vector3((float)((bounds.max.x - bounds.min.x) / 2), -(float)((bounds.max.y - bounds.min.y) / 2), 0);
            boxCollider.size = bounds.max - bounds.min;
        }
    }

    private void create_bmp()
    {
        if (this.BmpName != string.Empty && this.BmpName != null)
        {
            // "Vip:3" splits into ["Vip", "3"]. BmpList[0] is instantiated and 3 is parsed and
            // passed on. Any other type leaves target null, so set_bmp_info measures a width of 0
            // and does nothing.
            var list = this.BmpName.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            Transform target = null;
            if (list[0] == "Vip")
            {
                target = (Transform)UnityEngine.Object.Instantiate(this.BmpList[0]);
                Parent_Set_Player_Info.vip_set_value(target.Find("Value").gameObject, int.Parse(list[1]));
            }
            this.set_bmp_info(list[0], target);
        }
    }

    private void set_bmp_info(string _type, Transform _bmp)
    {
        var temp_width = (float)0;
        if (_type == "Vip")
        {
            temp_width = _bmp.Find("Value").renderer.bounds.size.x;
        }
        if (temp_width != 0)
        {
            this._ling_width = this.letterPos.x + temp_width;
            // Uses a strict comparison, so an image wraps when it would exactly reach MaxWidth,
            // unlike the text path.
            if (this.MaxWidth != 0 && !(this._ling_width < this.MaxWidth))
            {
                this._ling_width = 0;
                this.new_line();
            }
            _bmp.parent = this._parent;
            _bmp.localPosition = this.letterPos;
            this.letterPos.x = this.letterPos.x + temp_width;
            ((Component)_bmp).gameObject.layer = ((Component)this._parent).gameObject.layer;
            foreach (Transform item in _bmp)
            {
                ((Component)item).gameObject.layer = ((Component)this._parent).gameObject.layer;
            }
            // Clearing the mesh makes the next character create a fresh mesh at the x after the
            // image, without adding any earlier mesh width.
            this._current_text_mesh = null;
        }
    }

    private void create_text()
    {
        Bounds bounds;
        // The previous mesh's width is added to x so the new mesh starts right after it, and its
        // collider is finalized.
        if ((bool)this._current_text_mesh)
        {
            bounds = ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).renderer.bounds;
            this.letterPos.x = this.letterPos.x + (bounds.max.x - bounds.min.x);
            this.reflash_box_click();
        }
        if (this.Link == "null")
        {
            this._current_text_mesh = (Transform)UnityEngine.Object.Instantiate(this.FontStylesList[0]);
            ((UnityEngine.Object)this._current_text_mesh).name = "null";
        }
        else
        {
            this._current_text_mesh = (Transform)UnityEngine.Object.Instantiate(this.LinkedFontStylesList[0]);
            ((Component)this._current_text_mesh).SendMessage("set_link", (object)this.Link, SendMessageOptions.DontRequireReceiver);
            ((UnityEngine.Object)this._current_text_mesh).name = "link";
        }
        ((Component)this._current_text_mesh).gameObject.layer = ((Component)this._parent).gameObject.layer;
        ((Component)this._current_text_mesh).renderer.sharedMaterial = new Material(this.TextShader);
        ((Component)this._current_text_mesh).renderer.sharedMaterial.color = this.NowColor;
        ((Component)this._current_text_mesh).transform.parent = this._parent;
        ((Component)this._current_text_mesh).renderer.sharedMaterial.mainTexture = this.TextTexture;
        ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).characterSize = this.Size;
        ((Component)this._current_text_mesh).transform.localPosition = this.letterPos;
        ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).text = " ";
        var spaceBounds = ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).renderer.bounds;
        // A space is rendered only to measure the font's line height for this size, then it is
        // cleared.
        this._ling_height = Math.Max((double)(spaceBounds.max.y - spaceBounds.min.y), this._ling_height);
        ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).text = string.Empty;
    }

    private void new_line()
    {
        if ((bool)this._current_text_mesh)
        {
            var bounds = ((TextMesh)((Component)this._current_text_mesh).GetComponent(typeof(TextMesh))).renderer.bounds;
            this._height = this._height + this._ling_height + this.LineSpace;
            this._ling_height = 0;
            // x is set to minus the current mesh width because the next create_text adds that
            // width back, which leaves x at 0. A width of 5 gives -5 + 5 = 0. With no current
            // mesh, new_line does nothing.
            this.letterPos.x = -(float)(bounds.max.x - bounds.min.x);
            this.letterPos.y = -(float)this._height;
        }
    }

    public virtual double get_total_height()
    {
        // Includes the unfinished current line, which is why print's height check adds only
        // LineSpace plus one more line.
        return this._height + this._ling_height;
    }
}
