// Stand-in for the phone's native side of the game-server link: what CoreMain sends as send_php goes to
// the game-server stand-in (stubs/Server), and its answer comes back as main_php_in; what the cross-server war sends
// to its match server (send_crosswar_php) is answered by the same stand-in, on the next frame, as main_match_php_in
// (the parsed answer).
using UnityEngine;

public class PhoneNative : MonoBehaviour
{
    public void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "send_php");
        NotificationCenter.DefaultCenter().AddObserver(this, "send_crosswar_php");
    }

    public void send_php(Notification e)
    {
        string answer = GameServer.AnswerMessage((string)e.data);
        if (answer != null) NotificationCenter.DefaultCenter().PostNotification(this, "main_php_in", answer);
    }

    public System.Collections.IEnumerator send_crosswar_php(Notification e)
    {
        string answer = GameServer.AnswerMessage((string)e.data);
        yield return null;
        if (answer != null) NotificationCenter.DefaultCenter().PostNotification(this, "main_match_php_in", haxe.Json.parse(answer));
    }
}
