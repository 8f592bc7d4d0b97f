/*
 * Keeps the page number that Page_Drag_H reports after a page turn, and flags whether the
 * background has been dragged.
 */
using System;

//翻页拖拽背景：Page_Drag_H 的翻页，加上背景是否被拖过（按钮据此判断是点击还是拖拽）与当前页
[Serializable]
public class Page_Drag_New : Page_Drag_H
{
public bool BackHasDrag;
private int NowPage = 1;

//翻页（或初始化页数）后 Page_Drag_H 发给本物体的当前页
public virtual void on_drag_over_page_change(string _page){
  // int.Parse throws if the message text is not an integer.
  NowPage = int.Parse(_page);
}

public virtual int get_now_page(){
  return NowPage;
}
}
