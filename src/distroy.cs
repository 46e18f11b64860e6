/*
 * Destroys its object once global.numberInt passes its Start value plus 20.
 */
using UnityEngine;

[System.Serializable]
public class distroy : MonoBehaviour {
	
	public string triggerTag = "Player";
	public int namber;
	public virtual void Start () {
		namber = global.numberInt;
	}
	
	public virtual void Update () {
		// With namber 10, numberInt 31 is the first value to destroy it.
		if (namber < global.numberInt-20)
		Object.Destroy(gameObject);
	}
	
	public virtual void Main () {}
}
