/*
 * Counts tenths of a second in the static timea while bore is set. Entering this trigger resets
 * the count and starts it, and TimerLogger stops it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlatformTimer : MonoBehaviour
{
	[NonSerialized]
	public static int timea;

	public bool IsRunning;

	[NonSerialized]
	public static bool bore;

	public PlatformTimer()
	{
		IsRunning = true;
	}

	static PlatformTimer()
	{
		timea = 0;
		bore = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		timea = 0;
		bore = true;
	}

	public virtual void Update()
	{
		if (IsRunning)
		{
			StartCoroutine_Auto(TimeEndA());
		}
	}

	public virtual IEnumerator TimeEndA()
	{
		if (bore)
		{
			// Clearing IsRunning stops Update from starting another waiting coroutine until this
			// tick finishes.
			IsRunning = false;
			yield return new WaitForSeconds(0.1f);
			timea++;
			IsRunning = true;
		}
	}

	public virtual void Main()
	{
	}
}
