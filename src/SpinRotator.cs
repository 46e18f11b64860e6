/*
 * Rotates the object each frame by RotationSpeed degrees per second about its local axes.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SpinRotator : MonoBehaviour
{
	public Vector3 RotationSpeed;

	public SpinRotator()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(RotationSpeed * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
