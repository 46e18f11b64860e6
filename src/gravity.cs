/*
 * Draws four unlabeled buttons laid out as a cross, and each press points global physics gravity,
 * at magnitude 10, up, left, down or right.
 */
using UnityEngine;
using System;

[System.Serializable]
public class gravity : MonoBehaviour
{
    public gravity()
    {
    }

    public virtual void OnGUI()
    {
        // The top button sets gravity upward, and the other three sit in one row below it.
        if (GUI.Button(new Rect(70, 10, 50, 50), String.Empty))
            Physics.gravity = new Vector3(0, 10, 0);
        if (GUI.Button(new Rect(10, 70, 50, 50), String.Empty))
            Physics.gravity = new Vector3(-10, 0, 0);
        if (GUI.Button(new Rect(70, 70, 50, 50), String.Empty))
            Physics.gravity = new Vector3(0, -10, 0);
        if (GUI.Button(new Rect(130, 70, 50, 50), String.Empty))
            Physics.gravity = new Vector3(10, 0, 0);
    }

    public virtual void Main()
    {
    }
}
