/*
 * Declares empty Start, Update and Main methods, so the component has no runtime behaviour.
 */
using System;
[System.Serializable]
public class DiscountStoresHide : UnityEngine.MonoBehaviour
{
    public DiscountStoresHide () {}
    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
    }
    public virtual void Main ()
    {
    }
}
