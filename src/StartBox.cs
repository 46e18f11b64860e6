using System;
using Boo.Lang;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class StartBox : MonoBehaviour
{
	public Vector3 posinion1;

	public Vector3 pos;

	public StartBox()
	{
	}

	public virtual void Start()
	{
		// The offset is the full distance to the target, so each second moves one whole offset.
		pos = posinion1 - transform.position;
	}

	public virtual void Update()
	{
		// Exact vector comparison; the step is not clamped, so the box can pass the target.
		if (transform.position != posinion1)
		{
			transform.Translate(pos * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
