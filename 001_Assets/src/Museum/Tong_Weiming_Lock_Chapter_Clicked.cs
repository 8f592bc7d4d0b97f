/*
 * Shows a tip when a locked gate is released. Nothing else happens.
 */
using UnityEngine;

public class Tong_Weiming_Lock_Chapter_Clicked : MonoBehaviour
{
    public void on_release()
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>您需要先解锁该关卡才能激活联盟旗帜!");
    }
}
