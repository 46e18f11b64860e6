/*
 * Stores this object's position in global.platformTurboPosition1 every physics step that a
 * collider tagged triggerTag stays inside.
 */
using UnityEngine;

[System.Serializable]
public class platformTurbo1 : MonoBehaviour {
    public string triggerTag;
    public platformTurbo1() { triggerTag = "Player"; }
    public virtual void OnTriggerStay(Collider other) { if (other.gameObject.tag == triggerTag) global.platformTurboPosition1 = transform.position; }
}
