/*
 * While a Player-tagged collider stays in this trigger and global.bonusTrop is false, publishes
 * this platform's position and sets global.platformBlueInt to 18.
 */
using System;
using UnityEngine;

[Serializable]
public class BluePlatform : MonoBehaviour
{
	public string triggerTag;

	public BluePlatform()
	{
		triggerTag = "Player";
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == triggerTag && !global.bonusTrop)
		{
			global.platformBluePosition = transform.position;
			global.platformBlueInt = 18;
		}
	}

	public virtual void Main()
	{
	}
}
