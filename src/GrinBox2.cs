/*
 * Plays the object's animation every frame unless global.bonusTrop is set.
 */
using System;
using UnityEngine;

[Serializable]
public class GrinBox2 : MonoBehaviour
{
	public GrinBox2()
	{
	}

	public virtual void Update()
	{
		if (!global.bonusTrop)
		{
			animation.Play();
		}
	}

	public virtual void Main()
	{
	}
}
