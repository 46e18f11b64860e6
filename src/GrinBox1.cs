/*
 * Spins the object by SpinX, SpinY and SpinZ degrees per second, scaled by frame time, and holds
 * still while global.bonusTrop is set.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GrinBox1 : MonoBehaviour
{
	public bool random;

	public int SpinX;

	public int SpinY;

	public int SpinZ;

	public int SpinDirection;

	public GrinBox1()
	{
		random = true;
	}

	public virtual void Start()
	{
		// Integer Range excludes its upper bound, so this yields 0 or 1. When random is true, a 1
		// reverses the spin.
		SpinDirection = UnityEngine.Random.Range(0, 2);
	}

	public virtual void Update()
	{
		if (!global.bonusTrop)
		{
			if (random)
			{
				if (SpinDirection == 0)
				{
					transform.Rotate(new Vector3(SpinX, SpinY, SpinZ) * Time.deltaTime);
				}
				else
				{
					transform.Rotate(new Vector3(-SpinX, -SpinY, -SpinZ) * Time.deltaTime);
				}
			}
			else
			{
				transform.Rotate(new Vector3(SpinX, SpinY, SpinZ) * Time.deltaTime);
			}
		}
	}

	public virtual void Main()
	{
	}
}
