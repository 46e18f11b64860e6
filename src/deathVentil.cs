/*
 * Reacts to a collider tagged triggerTag entering: sets global.resp when MainMenu.tren holds, else
 * fills the menu fields and requests a save.
 */
using UnityEngine;

[System.Serializable]
public class deathVentil : MonoBehaviour {
	
	public string triggerTag = "Player";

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
		MainMenu.FailReason = 5;}
	}
	
	public virtual void Update () {
		// Checked each frame; while global.bonusTrop holds, the collider is solid and no trigger
		// fires.
		if (global.bonusTrop) gameObject.collider.isTrigger = false;
		else gameObject.collider.isTrigger = true;
	}
	
	public virtual void Main () {}
}
