/*
 * Moves its object down its local y axis by two units a second, scaled by frame time, and destroys
 * it once more than one second has passed since Awake.
 */
using System;
using UnityEngine;

public class TextGoUp : MonoBehaviour
{
    private int speed = 2;

    private float creationTime;
    private int lifeTime = 1;

    public virtual void Awake()
    {
        creationTime = Time.time;
    }
	public virtual  void Update()
    {
        float newY = Time.deltaTime * -1 * speed;

        transform.Translate(0, newY, 0);

        if (Time.time > creationTime + lifeTime)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
