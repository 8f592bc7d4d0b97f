/*
 * Returns the text of a parsed IP literal; otherwise resolves the host with DNS and returns the
 * first address, or the host unchanged when DNS returns none.
 */
using System;
using System.Net;

//把服务器域名解析为 IP
[Serializable]
public class Get_Server_IP
{
public static string get_ip_by_string(string _host){
  if(IPAddress.TryParse(_host, out IPAddress ip)) return ip.ToString();
  IPAddress[] list = Dns.GetHostAddresses(_host);
  return list.Length > 0 ? list[0].ToString() : _host;
}
}
