/*
 * Jitters the object each frame by up to 0.01 on each axis around the position captured in Start,
 * pausing while global.bonusTrop is set.
 */
using System;
using UnityEngine;

[Serializable]
public class blueR : MonoBehaviour
{
	public float OffsetX;

	public float OffsetY;

	public float OffsetZ;

	public Vector3 StartPosition;

	public string triggerTag;

	public blueR()
	{
		triggerTag = "Player";
	}

	public virtual void Start()
	{
		StartPosition = transform.position;
	}

	public virtual void Update()
	{
		if (!global.bonusTrop)
		{
			OffsetX = UnityEngine.Random.Range(-0.01f, 0.01f);
			OffsetY = UnityEngine.Random.Range(-0.01f, 0.01f);
			OffsetZ = UnityEngine.Random.Range(-0.01f, 0.01f);
			// Offsets are added to StartPosition rather than to the current position, so the
			// jitter never drifts.
			transform.position = new Vector3(StartPosition.x + OffsetX, StartPosition.y + OffsetY, StartPosition.z + OffsetZ);
		}
	}

	public virtual void Main()
	{
	}
}
