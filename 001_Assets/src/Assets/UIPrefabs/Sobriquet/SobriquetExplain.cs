/*
 * Closes the sobriquet explanation popup by destroying its grandparent object and setting the
 * click layer back to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class SobriquetExplain : MonoBehaviour
{
    public virtual void on_release()
    {
        ClickLayer.NowClickLayer = 1;
        UnityEngine.Object.Destroy(this.transform.parent.parent.gameObject);
    }

    public virtual void Main()
    {
    }
}
