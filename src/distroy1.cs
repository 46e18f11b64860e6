/*
 * Shakes its object randomly around its start position unless global.bonusTrop holds, and on a
 * tagged trigger entry sets global.resp or, when MainMenu.tren is false, the menu fields and a
 * save request with FailReason 3.
 */
using UnityEngine;

[System.Serializable]
public class distroy1 : MonoBehaviour {
	public float floGo;
	public float co;
	public float boo;
	public Vector3 startPos;
	
	public string triggerTag = "Player";

	public virtual void Start () {
		// Offsets always apply to this stored point, so the shake never drifts.
		startPos = transform.position;
	}
	
	public virtual void Update () {
		if (!global.bonusTrop) {
		floGo = Random.Range(-0.01f, 0.01f);
		co = Random.Range(-0.01f, 0.01f);
		boo = Random.Range(-0.01f, 0.01f);
		transform.position = new Vector3(startPos.x + floGo, startPos.y + co, startPos.z + boo);
		}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == triggerTag)
		if (MainMenu.tren)
		global.resp = true;else {
		MainMenu.widows = 4;
		MainMenu.MainWindowTarget = 75;
		MainMenu.BoxTitle = "Итоги";
		CharacterMotor.padenie = false;
		global.loading = true;
		MainMenu.SaveRequested = true;
		MainMenu.FailReason = 3;}
	}
	
	public virtual void Main () {}
}
