// Stand-in for the phone's native side of the game-server link: what CoreMain sends as send_php goes to
// the game-server stand-in (stubs/Server), and its answer comes back as main_php_in.
using UnityEngine;

public class PhoneNative : MonoBehaviour
{
    public void Awake() => NotificationCenter.DefaultCenter().AddObserver(this, "send_php");

    public void send_php(Notification e)
    {
        string answer = GameServer.AnswerMessage((string)e.data);
        if (answer != null) NotificationCenter.DefaultCenter().PostNotification(this, "main_php_in", answer);
    }
}
