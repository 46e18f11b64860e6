/*
 * On the first frame only, tilts the object at random: it rolls 0–359 degrees about local Z, then
 * pitches 5–59 degrees about the turned local X.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomTumbler : MonoBehaviour
{
	public int SpinAngleX;

	public int SpinAngleZ;

	public bool IsFirstRun;

	public RandomTumbler()
	{
		IsFirstRun = true;
	}

	public virtual void Update()
	{
		if (IsFirstRun)
		{
			SpinAngleX = UnityEngine.Random.Range(5, 60);
			SpinAngleZ = UnityEngine.Random.Range(0, 360);
			transform.Rotate(new Vector3(0f, 0f, SpinAngleZ));
			transform.Rotate(new Vector3(SpinAngleX, 0f, 0f));
			IsFirstRun = false;
		}
	}

	public virtual void Main()
	{
	}
}
