/*
 * Listens for the layer-change notification and passes its boxed integer payload, which is 15 when
 * Market_Buy_Btn posts it, to Role_Operation.change_layer along with this transform.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable()]
public class Market_Cut_Set_Layer_Change_For_Infocheck : MonoBehaviour
{
    public virtual void  Awake ()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "Market_Cut_Set_layer_change_for_infocheck");
    }

    private void  Market_Cut_Set_layer_change_for_infocheck(Notification  e)
    {
        Role_Operation.change_layer(RuntimeServices.UnboxInt32(e.data), transform);
    }
    public virtual void  Main ()
    {
    }
}
