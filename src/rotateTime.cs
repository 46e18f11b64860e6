/*
 * Rotates the object each frame by pos degrees per second about each axis.
 */
using UnityEngine;

[System.Serializable]
public class rotateTime : MonoBehaviour {
    public Vector3 pos;
    public virtual void Update() { transform.Rotate(pos * Time.deltaTime); }
}
