using System;

//低内存时跳转页面要打开的页（1 充值，2 用户中心）
[Serializable]
public class Low_Mem_Scence
{
public static int OpenPageNum;
}
