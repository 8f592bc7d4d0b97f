// Stand-in for the game server (not rebuilt): it answers each request from a JSON file of answers by
// message code and keeps no game rules. The setting GAME_SERVER_ANSWERS names the file (default:
// server.json beside the program). A request is {"Code": ..., "ServerData": ...} (sent as ?v=<json> or
// as a string by the native side); a form post to .../api/<path>/ has the code <path>, e.g. "user/login".
// An answer may be a list: its items are given in turn, the last one again after that.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class GameServer
{
    public static string AnswersFile = Environment.GetEnvironmentVariable("GAME_SERVER_ANSWERS")
        ?? Path.Combine(AppContext.BaseDirectory, "server.json");
    // What was asked, as (code, request text): for the tests and the Player's log.
    public static readonly List<(string code, string request)> Requests = new List<(string, string)>();
    static readonly Dictionary<string, int> turns = new Dictionary<string, int>();
    static JsonObject answers;
    static string loaded;

    public static string Answer(string url, IDictionary<string, string> form)
    {
        string code, request;
        int v = url.IndexOf("?v=");
        if (v >= 0) { request = WebUtility.UrlDecode(url.Substring(v + 3)); code = CodeOf(request); }
        else
        {
            int api = url.IndexOf("/api/");
            code = api < 0 ? url : url.Substring(api + 5).Trim('/');
            request = form == null ? "" : string.Join("&", form.Select(f => f.Key + "=" + f.Value));
        }
        return Reply(code, request);
    }

    // A request from the native side (send_php): the JSON text of the message.
    public static string AnswerMessage(string request) => Reply(CodeOf(request), request);

    static string CodeOf(string request)
    {
        try { return JsonNode.Parse(request)?["Code"]?.ToString(); } catch (JsonException) { return null; }
    }

    static string Reply(string code, string request)
    {
        Requests.Add((code, request));
        UnityEngine.Debug.Log("server: " + code);
        if (loaded != AnswersFile) { answers = JsonNode.Parse(File.ReadAllText(AnswersFile)).AsObject(); loaded = AnswersFile; turns.Clear(); }
        if (code == null || !answers.TryGetPropertyValue(code, out var a)) return null;
        if (a is JsonArray list)
        {
            turns.TryGetValue(code, out int n);
            turns[code] = n + 1;
            a = list[System.Math.Min(n, list.Count - 1)];
        }
        return a.ToJsonString(new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
    }

    public static void Reset() { Requests.Clear(); turns.Clear(); loaded = null; }
}
