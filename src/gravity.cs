using UnityEngine;
using System;

[System.Serializable]
public class gravity : MonoBehaviour
{
    public gravity()
    {
    }

    /// <summary>
    /// Four unlabeled 50x50 buttons sit in a cross. Top flips gravity up, left sets -x, centre sets
    /// normal down and right sets +x, each at magnitude 10.
    /// </summary>
    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(((float)(70)), ((float)(10)), ((float)(50)), ((float)(50))), String.Empty))
            Physics.gravity = new Vector3(((float)(0)), ((float)(10)), ((float)(0)));
        if (GUI.Button(new Rect(((float)(10)), ((float)(70)), ((float)(50)), ((float)(50))), String.Empty))
            Physics.gravity = new Vector3((-10F), ((float)(0)), ((float)(0)));
        if (GUI.Button(new Rect(((float)(70)), ((float)(70)), ((float)(50)), ((float)(50))), String.Empty))
            Physics.gravity = new Vector3(((float)(0)), (-10F), ((float)(0)));
        if (GUI.Button(new Rect(((float)(130)), ((float)(70)), ((float)(50)), ((float)(50))), String.Empty))
            Physics.gravity = new Vector3(((float)(10)), ((float)(0)), ((float)(0)));
    }

    public virtual void Main()
    {
    }
}
