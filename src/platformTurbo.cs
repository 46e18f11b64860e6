/*
 * While a collider tagged triggerTag stays inside, stores this platform's position and sets
 * global.platformTurbo unless bonusTrop is set; exiting clears it likewise.
 */
using UnityEngine;

[System.Serializable]
public class platformTurbo : MonoBehaviour {
    public string triggerTag;
    public platformTurbo() { triggerTag = "Player"; }
    public virtual void OnTriggerStay(Collider other) {
        if (other.gameObject.tag == triggerTag) {
            global.platformTurboPosition = transform.position;
            if (!global.bonusTrop) global.platformTurbo = true;
        }
    }
    public virtual void OnTriggerExit(Collider other) { if (other.gameObject.tag == triggerTag && !global.bonusTrop) global.platformTurbo = false; }
}
