/*
 * When any collider enters, stops PlatformTimer's count and logs the number of tenths counted in
 * timea.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TimerLogger : MonoBehaviour
{
	public TimerLogger()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		PlatformTimer.bore = false;
		Debug.Log(PlatformTimer.timea);
	}

	public virtual void Main()
	{
	}
}
