/*
 * While a Player-tagged collider stays in the trigger, records this object's position in
 * global.platformBluePosition1.
 */
using System;
using UnityEngine;

[Serializable]
public class blue1 : MonoBehaviour
{
	public string triggerTag;

	public blue1()
	{
		triggerTag = "Player";
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == triggerTag)
		{
			global.platformBluePosition1 = transform.position;
		}
	}

	public virtual void Main()
	{
	}
}
