/*
 * Closes the info box by moving ParentObject to (-1000, -1000, 0) and setting the click layer back
 * to 1.
 */
using UnityEngine;

public class Weiming_Addtion_Shield_Clicked : MonoBehaviour
{
    public GameObject ParentObject;

    public void on_release()
    {
        ParentObject.transform.position = new Vector3(-1000f, -1000f, 0f);
        ClickLayer.NowClickLayer = 1;
    }
}
