/*
 * Button handler for the iOS recharge window. On release, a type_name of "add" or "down" raises or
 * lowers the count of pack type (1–4) on the object tagged RechargeIOS, and any other name does
 * nothing.
 */
using UnityEngine;

public class Recharge_Btn_add_down_RT_IOS : MonoBehaviour
{
    public string type_name;
    public int type;

    private Recharge_Accept_IOS Recharge_Accept_p;
    public void Awake()
    {
        Recharge_Accept_p = GameObject.FindWithTag("RechargeIOS")
                        .GetComponent("Recharge_Accept_IOS") as Recharge_Accept_IOS;
    }

    public void on_release()
    {
        switch (type_name)
        {
            case "add":
                Recharge_Accept_p.type_num_add(type);
                break;
            case "down":
                Recharge_Accept_p.type_num_down(type);
                break;
        }
    }
}
