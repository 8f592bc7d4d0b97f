/*
 * Declares a component with no fields or behaviour beyond an empty constructor.
 */
using UnityEngine;
using System;

[Serializable]
public class People_Property_HeadMap_Clicked : MonoBehaviour
{
    public People_Property_HeadMap_Clicked()
    {
    }
}
