/*
 * Plays clip p001 each frame while global.platformAnimation equals StateIndex.
 */
using UnityEngine;

[System.Serializable]
public class platformAnimation : MonoBehaviour {
    public int StateIndex;
    public virtual void Update() { if (global.platformAnimation == StateIndex) animation.Play("p001"); }
}
