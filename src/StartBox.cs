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
		// The last step lands on the target, so the box stops there instead of passing it.
		if (transform.position != posinion1)
		{
			if (Vector3.Distance(transform.position, posinion1) <= (pos * Time.deltaTime).magnitude)
				transform.position = posinion1;
			else
				transform.Translate(pos * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
