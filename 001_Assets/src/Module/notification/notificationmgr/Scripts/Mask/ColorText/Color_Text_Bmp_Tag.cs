/*
 * Reads the tag starting at _p and sets the current color, size, link or picture name, leaving _p
 * on the closing '>'. An unknown tag, or a '<' with no '>' after it, returns None and leaves _p
 * unchanged.
 */
using System;
using UnityEngine;

//彩色文字的格式标签：<c:颜色> <s:大小> <l:链接> <b:图:值> <n>
public partial class Color_Text_Bmp
{
    private enum Tag { None, Create, CreateNewLine, Skip, Bmp }

    //_p 处是标签时读出它（改颜色、大小、链接、图片或换行），_p 移到标签末尾
    private Tag is_tag_format(char _c)
    {
        if (_c == '\r') return Tag.Skip;
        if (_c == '\n') { this.new_line(); return Tag.CreateNewLine; }
        var end = this.myString.IndexOf('>', this._p);
        if (_c != '<' || end < 0) return Tag.None;
        var tag = this.myString.Substring(this._p + 1, end - this._p - 1);
        var value = tag.Length > 2 ? tag.Substring(2) : string.Empty;
        var result = Tag.Create;
        // Example: "<c:FF8000>" gives red 1, green 128/255 and blue 0. "<s:1.5>" reads 1.5 in any
        // culture, and "<l:>" stores the text "null" as the link.
        if (tag == "n") { this.new_line(); result = Tag.CreateNewLine; }
        else if (tag.StartsWith("c:")) this.NowColor = new Color(Convert.ToInt32(value.Substring(0, 2), 16) / 255f, Convert.ToInt32(value.Substring(2, 2), 16) / 255f, Convert.ToInt32(value.Substring(4, 2), 16) / 255f, 1);
        else if (tag.StartsWith("s:")) this.Size = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        else if (tag.StartsWith("l:")) this.Link = value == string.Empty ? "null" : value;
        else if (tag.StartsWith("b:")) { this.BmpName = value; result = Tag.Bmp; }
        else return Tag.None;
        this._p = end;
        return result;
    }
}
