/*
 * Slides this object 100 units left in world x on "game_people_common_page_hide" and restores the
 * x saved in Awake on "game_people_common_page_show".
 */
using UnityEngine;
using System;

[Serializable]
public class Game_People_Common_Show_Hide : MonoBehaviour
{
    private float OrginPosX;

    public Game_People_Common_Show_Hide()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "game_people_common_page_hide");
        NotificationCenter.DefaultCenter().AddObserver(this, "game_people_common_page_show");
        this.OrginPosX = this.transform.position.x;
    }

    public virtual void game_people_common_page_hide()
    {
        var position = this.transform.position;
        // Each hide moves another 100, so two hides shift it 200, yet one show still restores the
        // saved x.
        position.x = position.x - 100;
        this.transform.position = position;
    }

    public virtual void game_people_common_page_show()
    {
        var position = this.transform.position;
        position.x = this.OrginPosX;
        this.transform.position = position;
    }
}
