/*
 * Rolls one random number per object and spawns at most one prefab as a child, chosen by which
 * band of consecutive public weights the roll falls in; global.segmentsMode can also block bands.
 */
using UnityEngine;

[System.Serializable]
public class n : MonoBehaviour {
	
	private bool firstUpdate = true;
	public int white;
	public int red;
	public int orange;
	public int black;
	public int blue;
	private int roll;
	private Vector3 pos;
	private Quaternion rot;
	public int blueA;
	public int roseBonus;
	public int green;

	public virtual void Update () {
		// Runs once, on the first Update with optionsInt[1] not equal to 1. After that, firstUpdate stays
		// false.
		if (firstUpdate && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 1)) {
	
			pos = transform.position;
			rot = transform.rotation;
		
		// Mode 3 rolls 0 to 49 and mode 2 rolls 0 to 249, so the same weights are five times rarer
		// in mode 2; any other mode leaves roll at 0.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 3))
		roll = Random.Range(0,50);
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 2))
		roll = Random.Range(0,250);
	
		if (roll < white){
			GameObject spawned = Instantiate(Resources.Load("prefabs/zaa"), pos + new Vector3(0, -1,0), rot) as GameObject;
			spawned.transform.parent = transform;
		}

		// Bands are disjoint: with white 10 and red 5, roll 12 passes 12 > 9 and 12 < 15 and
		// spawns zab if segmentsMode is below 4; a failed mode check spawns nothing instead.
		if (roll > white-1 && roll < white + red && global.segmentsMode < 4)
		{
			GameObject spawned = Instantiate(Resources.Load("prefabs/zab"), pos + new Vector3(0, -1,0), rot) as GameObject;
			spawned.transform.parent = transform;
		}
		if (roll > white + red-1 && roll < white+red+orange && global.segmentsMode < 4) 
		{
			GameObject spawned = Instantiate(Resources.Load("prefabs/zac"), pos + new Vector3(0, -1,0), rot) as GameObject;
			spawned.transform.parent = transform;
		}
		if (roll > white +red+orange-1 && roll < white+red+orange+black && global.segmentsMode < 4) 
		{
			GameObject spawned = Instantiate(Resources.Load("prefabs/zad"), pos + new Vector3(0, -1,0), rot) as GameObject;
			spawned.transform.parent = transform;
		}
		if (roll > white+red+orange+black-1 && roll < white+red+orange+black+blue && global.segmentsMode < 3) 
		{
			GameObject spawned = Instantiate(Resources.Load("prefabs/zae"), pos, rot) as GameObject;
			spawned.transform.parent = transform;
		}

		// The blueA band spawns nothing; it only shifts the rose and green bands up.
		if (roll > white+red+orange+black+blue+blueA-1 && roll < white+red+orange+black+blue+blueA+roseBonus && global.segmentsMode < 2) 
		{
			GameObject spawned = Instantiate(Resources.Load("prefabs/zag"), pos, rot) as GameObject;
			spawned.transform.parent = transform;
		}

		if (roll > white+red+orange+black+blue+blueA+roseBonus-1 && roll < white+red+orange+black+blue+blueA+roseBonus+green && global.segmentsMode < 2) 
		{
			GameObject spawned = Instantiate(Resources.Load("prefabs/zah"), pos + new Vector3(0, -1,0), rot) as GameObject;
			spawned.transform.parent = transform;
		}

		// Until this runs, the check repeats each frame, so a later change of optionsInt[1] still
		// spawns.
		firstUpdate = false;
	}}
	
	public virtual void Main () {}
}
