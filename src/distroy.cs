using UnityEngine;

[System.Serializable]
public class distroy : MonoBehaviour {
	
	public string triggerTag = "Player";
	public int namber;
	public override void Start () {
		// Remembers the segment counter at spawn time.
		namber = global.numberInt;
	}
	
	public override void Update () {
		// Removed once the counter has moved more than 20 past it, e.g. spawned at 5 and removed
		// at 26.
		if (namber < global.numberInt-20)
		Object.Destroy(gameObject);
	}
	
	public override void Main () {}
}
