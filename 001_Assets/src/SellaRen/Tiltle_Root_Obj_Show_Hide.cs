/*
 * Shows or hides the title root by moving it between its Awake position and x = -10000. Whenever
 * people_property_title_visible_set hides it, a flag is set that makes
 * people_property_title_page_init do nothing until a later call shows the root again.
 */
using System;
using UnityEngine;

[Serializable]
public class Tiltle_Root_Obj_Show_Hide : MonoBehaviour
{
    
    private Vector3 OrginPosition;
    /// <summary>
    /// Static, so one flag is shared by every instance.
    /// </summary>
    [NonSerialized]
    public static bool NowInQualityUpGradePage;

    public Tiltle_Root_Obj_Show_Hide() {}
    static Tiltle_Root_Obj_Show_Hide()
    {
    }
    public virtual void Awake()
    {
        OrginPosition = base.transform.localPosition;
    }
    public virtual void people_property_title_visible_set(bool visible)
    {
        if (visible)
            NowInQualityUpGradePage = false;
        else NowInQualityUpGradePage = true;
        visible_set(visible);
    }
    public virtual void people_property_title_page_init(bool visible)
    {
        if (NowInQualityUpGradePage)
            return;
        visible_set(visible);
    }
    void visible_set(bool visible)
    {
        if (visible)
            base.transform.localPosition = OrginPosition;
        else
            base.transform.localPosition = new Vector3(-10000, 0, 0);
    }
    public virtual void Main()
    {
    }
}
