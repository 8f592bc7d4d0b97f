/*
 * When the item is pressed, it sends its Sobriquet_Id to its grandparent through refreshSobInfo.
 */
using System;
using UnityEngine;

[Serializable]
public class Sobriquet_Item_Click : MonoBehaviour
{
    public string Sobriquet_Id;

    public virtual void on_release()
    {
        this.transform.parent.parent.SendMessage("refreshSobInfo", Sobriquet_Id);
    }

    public virtual void Main()
    {
    }
}
