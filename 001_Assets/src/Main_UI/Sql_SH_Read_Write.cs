/*
 * Runs a small subset of SELECT queries against JSON tables in Resources/Sql. One regex splits the
 * query in EventParam into a table name, an optional WHERE and an optional ORDER BY column. The
 * cached table's rows are filtered by match and sorted, then returned in a copy of the request
 * whose EventParam holds the row array.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using haxe.lang;

//本地游戏数据：执行 EventParam 里的查询（SELECT * FROM `表` [WHERE `列`='值' OR/AND ...] [ORDER BY `列`]），
//结果行放回 EventParam；表为 Resources/Sql/表名.json
[Serializable]
public class Sql_SH_Read_Write
{
/// <summary>
/// Tables are cached by name, so the first query loads and parses the file and later queries reuse
/// the same row objects.
/// </summary>
private static Dictionary<string, Array<DynamicObject>> tables = new Dictionary<string, Array<DynamicObject>>();

public static DynamicObject Sql_SH_read(DynamicObject _v){
  // The whole text must match. For example, "SELECT * FROM `item` WHERE `type`='1' ORDER BY `id`"
  // gives table item, condition `type`='1' and sort column id. Any other shape throws.
  Match q = Regex.Match((string)Reflect.field(_v, "EventParam"), @"SELECT \* FROM `?(\w+)`?(?: WHERE (.+?))?(?: ORDER BY `?(\w+)`?)?\s*;?\s*$", RegexOptions.IgnoreCase);
  if(!q.Success) throw new ArgumentException("Sql_SH_read: " + Reflect.field(_v, "EventParam"));
  List<DynamicObject> rows = new List<DynamicObject>();
  Array<DynamicObject> table = read_table(q.Groups[1].Value);
  for(int i = 0; i < table.length; i++)
    if(!q.Groups[2].Success || match(table[i], q.Groups[2].Value)) rows.Add(table[i]);
  if(q.Groups[3].Success){
    string col = q.Groups[3].Value;
    rows.Sort((a, b) => haxe.lang.Runtime.compare(Reflect.field(a, col), Reflect.field(b, col)));
  }
  DynamicObject _return = new DynamicObject();
  Array<object> fields = Reflect.fields(_v);
  // Every request field is copied, so fields such as EventThingsName survive into the reply.
  for(int i = 0; i < fields.length; i++) Reflect.setField(_return, (string)fields[i], Reflect.field(_v, (string)fields[i]));
  Reflect.setField(_return, "EventParam", new Array<DynamicObject>(rows.ToArray()));
  return _return;
}

//条件：`列`='值' 用 OR / AND 连接（AND 优先）
private static bool match(DynamicObject row, string where){
  // OR splits first and AND inside each part, so "a='1' AND b='2' OR c='3'" means (a and b) or c.
  // A condition that fails to parse fails its group.
  foreach(string any in Regex.Split(where, @"\s+OR\s+", RegexOptions.IgnoreCase)){
    bool all = true;
    foreach(string cond in Regex.Split(any, @"\s+AND\s+", RegexOptions.IgnoreCase)){
      Match c = Regex.Match(cond.Trim(), @"^`?(\w+)`?\s*=\s*'?([^']*)'?$");
      // Values are compared as strings, so a numeric 5 matches '5'.
      all = all && c.Success && Std.@string(Reflect.field(row, c.Groups[1].Value)) == c.Groups[2].Value;
    }
    if(all) return true;
  }
  return false;
}

private static Array<DynamicObject> read_table(string name){
  if(!tables.ContainsKey(name)){
    Array parsed = (Array)haxe.Json.parse(Resources.Load<TextAsset>("Sql/" + name).text);
    DynamicObject[] rows = new DynamicObject[parsed.length];
    for(int i = 0; i < rows.Length; i++) rows[i] = (DynamicObject)parsed[i];
    tables[name] = new Array<DynamicObject>(rows);
  }
  return tables[name];
}
}
