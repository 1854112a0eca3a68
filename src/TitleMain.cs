/*
 * Eases the object's x toward goalLocation each frame, leaving y and z unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleMain : MonoBehaviour
{
    public float goalLocation;

    public TitleMain()
    {
    }

    public void Update()
    {
        // Covers 5% of the remaining gap: x 0, goal 10 gives 0.5.
        float x = transform.position.x + (goalLocation - transform.position.x) * 0.05f;
        Vector3 position = transform.position;
        position.x = x;
        transform.position = position;
    }

    public void Main()
    {
    }
}
