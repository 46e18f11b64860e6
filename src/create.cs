/*
 * Chains track segments. Each spawned segment records its pose on Start, updates shared counters
 * in global, and may place a marker or a bonus. When the player first enters its trigger, it picks
 * a weighted random prefab from the segments tables and instantiates it at that pose.
 * global.povorot carries the running turn offset from segment to segment, and CanSpawn limits each
 * segment to one successor.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class create : MonoBehaviour
{
	public bool CanSpawn;

	public Vector3 SpawnPosition;

	public Quaternion SpawnRotation;

	public int SegmentIndex;

	public int RandomRoll;

	public int SegmentCount;

	[NonSerialized]
	public static bool IsSpawning;

	public Transform SpawnParent;

	public int povorot;

	public string triggerTag;

	public create()
	{
		CanSpawn = true;
		triggerTag = "Player";
	}

	public virtual void Start()
	{
		SpawnPosition = transform.position;
		SpawnRotation = transform.rotation;
		// Moves global.povorot one step toward zero for each new segment, so 3 becomes 2 and -2
		// becomes -1.
		if (global.povorot > 0)
		{
			global.povorot--;
		}
		if (global.povorot < 0)
		{
			global.povorot++;
		}
		global.povorot1--;
		global.namberSegment++;
		if (global.timeCheckF == 11 && !MainMenu.tren)
		{
			GameObject marker = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("prefabs/waa"), SpawnPosition + new Vector3(0f, 2f, 0f), Quaternion.identity);
		}
		// Skipped when optionsInt[1] is 1. Otherwise a 1-in-18 roll spawns a bonus once
		// bonusIntSpawn exceeds 5; that counter resets on each bonus and rises with every segment.
		if (global.timeCheckF != 11 && !RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 1))
		{
			RandomRoll = UnityEngine.Random.Range(0, 18);
			if (global.bonusIntSpawn > 5 && RandomRoll == 1)
			{
				object bonusPath = segments.bonus[UnityEngine.Random.Range(0, segments.bonus.length)];
				if (!(bonusPath is string))
				{
					bonusPath = RuntimeServices.Coerce(bonusPath, typeof(string));
				}
				GameObject bonusObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load((string)bonusPath), SpawnPosition + new Vector3(0f, 2f, 0f), SpawnRotation);
				global.bonusIntSpawn = 0;
			}
		}
		global.timeCheckF++;
		global.bonusIntSpawn++;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == triggerTag && CanSpawn)
		{
			UnityScript.Lang.Array candidates = new UnityScript.Lang.Array();
			UnityScript.Lang.Array candidateOffsets = new UnityScript.Lang.Array();
			// Uses integer division: with namberSegment 20, the penalty is 7 - 2 = 5. It shrinks
			// as segments accumulate and turns negative from 64 onward.
			int depthPenalty = 7 - global.namberSegment / 8;
			// A roll of 1 asks for a turning segment. A larger |global.povorot| widens the range,
			// so at 3 the chance of a turn is 1 in 10.
			povorot = UnityEngine.Random.Range(0, 7 + Mathf.Abs(global.povorot));
			Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(povorot, "_"), depthPenalty));
			for (int i = 0; i < segments.ItemNames.length; i++)
			{
				int weight = 0;
				if (RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 3))
				{
					weight = RuntimeServices.UnboxInt32(segments.ThirdValues[i]);
				}
				if (RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 2))
				{
					weight = RuntimeServices.UnboxInt32(segments.SecondValues[i]);
				}
				if (RuntimeServices.EqualityOperator(SaveData.optionsInt[1], 1))
				{
					weight = RuntimeServices.UnboxInt32(segments.FirstValues[i]);
				}
				// For example, a table weight of 8 with penalty 5 adds 3 copies of the segment.
				// Weights at or below the penalty add none.
				weight = ((weight - depthPenalty > 0) ? (weight - depthPenalty) : 0);
				for (int j = 0; j < weight; j++)
				{
					// Straight segments have offset 0. Turning segments qualify only if the new
					// total offset stays strictly between -10 and 10. Both kinds need Widths of at
					// least global.segmentsMode.
					if (povorot != 1 && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", segments.Widths[i], global.segmentsMode)) && RuntimeServices.EqualityOperator(segments.Offsets[i], 0))
					{
						candidates.Add(segments.ItemNames[i]);
						candidateOffsets.Add(segments.Offsets[i]);
					}
					if (povorot == 1 && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", segments.Widths[i], global.segmentsMode)) && !RuntimeServices.EqualityOperator(segments.Offsets[i], 0) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Addition", segments.Offsets[i], global.povorot), 10)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Addition", segments.Offsets[i], global.povorot), -10)))
					{
						candidates.Add(segments.ItemNames[i]);
						candidateOffsets.Add(segments.Offsets[i]);
					}
				}
			}
			int choice = UnityEngine.Random.Range(0, candidates.length);
			// Adds the chosen offset to the running total that later turn checks and the decay in
			// Start use.
			global.povorot = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", global.povorot, candidateOffsets[choice]));
			object prefabPath = RuntimeServices.InvokeBinaryOperator("op_Addition", "prefabs/", candidates[choice]);
			if (!(prefabPath is string))
			{
				prefabPath = RuntimeServices.Coerce(prefabPath, typeof(string));
			}
			GameObject segmentObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load((string)prefabPath), SpawnPosition, SpawnRotation);
			// Allows only one successor per segment, even if the player enters the trigger again.
			CanSpawn = false;
		}
	}

	public virtual void Main()
	{
	}
}
