/*
 * On any trigger entry it destroys itself, first setting the global texture values if the collider
 * is tagged triggerTag.
 */
using UnityEngine;

[System.Serializable]
public class m : MonoBehaviour {
	
	public string triggerTag = "Player";

	public virtual void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == triggerTag) {
			global.rgTextureFloat = 0.25f;
			global.rgTextureColor = new Color(0.7f,0.1f,0.1f);
		}
		Object.Destroy(gameObject);
	}
	
	public virtual void Main () {}
}
