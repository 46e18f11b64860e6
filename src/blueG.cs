/*
 * Keeps global.blueG true while a Player-tagged collider stays in the trigger, and clears it when
 * that collider leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class blueG : MonoBehaviour
{
	public string triggerTag;

	public blueG()
	{
		triggerTag = "Player";
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == triggerTag)
		{
			global.blueG = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == triggerTag)
		{
			global.blueG = false;
		}
	}

	public virtual void Main()
	{
	}
}
