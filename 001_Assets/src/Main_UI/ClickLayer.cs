using System;

//当前可点击的层级：按钮的 MyClickLayer 与之相同才响应
[Serializable]
public class ClickLayer
{
public static int NowClickLayer;
}
