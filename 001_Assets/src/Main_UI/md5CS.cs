/*
 * Hashes the string's UTF-8 bytes and writes each of the 16 bytes as two lowercase hex digits,
 * giving 32 characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

//签名用的 md5（小写十六进制）
[Serializable]
public class md5CS
{
public static string Md5Sum(string strToEncrypt){
  byte[] hashBytes = MD5.HashData(Encoding.UTF8.GetBytes(strToEncrypt));
  StringBuilder hashString = new StringBuilder();
  foreach(byte b in hashBytes) hashString.Append(b.ToString("x2"));
  return hashString.ToString();
}
}
