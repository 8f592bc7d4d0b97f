using System;

//CoreMain 的访问标记（main_acess）对应的类型
[Serializable]
public class Acess
{
}
