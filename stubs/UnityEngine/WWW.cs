// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm. No request leaves this machine:
// every address the game names is answered in-process by the game-server stand-in (Server/GameServer.cs).
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string name, string value) => fields[name] = value;
        public void AddField(string name, int value) => fields[name] = value.ToString();
    }

    public class WWW
    {
        public string url, text = "", error;
        public bool isDone = true;
        public float progress = 1;

        public WWW(string url) : this(url, (WWWForm)null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            var answer = GameServer.Answer(url, form?.fields);
            if (answer == null) error = "Couldn't resolve host"; else text = answer;
        }
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
        public static string UnEscapeURL(string s) => WebUtility.UrlDecode(s);
    }
}
