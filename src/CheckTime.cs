/*
 * Each frame, turns this object toward globalCamera.positionZ through a LookAt call that is bound
 * at runtime.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CheckTime : MonoBehaviour
{
	public CheckTime()
	{
	}

	public virtual void Update()
	{
		UnityRuntimeServices.Invoke(transform, "LookAt", new object[1] { globalCamera.positionZ }, typeof(MonoBehaviour));
	}

	public virtual void Main()
	{
	}
}
