using System;

//翻页拖拽背景：Page_Drag_H 的翻页，加上背景是否被拖过（按钮据此判断是点击还是拖拽）
[Serializable]
public class Page_Drag_New : Page_Drag_H
{
public bool BackHasDrag;
}
