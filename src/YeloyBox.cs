/*
 * When a Player-tagged collider enters, picks one of pos1–pos4 at random. From then on, each frame
 * it moves or rotates the object by that vector per second while global.bonusTrop is false.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class YeloyBox : MonoBehaviour
{
	public bool rotate;

	public Vector3 pos1;

	public Vector3 pos2;

	public Vector3 pos3;

	public Vector3 pos4;

	public bool ora;

	public int om;

	public string triggerTag;

	public UnityScript.Lang.Array positione;

	public YeloyBox()
	{
		triggerTag = "Player";
		positione = new UnityScript.Lang.Array();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == triggerTag)
		{
			// Range excludes its upper bound, so om is 0–3 once Main has filled positione with
			// four entries.
			om = UnityEngine.Random.Range(0, positione.length);
			ora = true;
		}
	}

	public virtual void Update()
	{
		if (!global.bonusTrop && ora)
		{
			object direction = positione[om];
			if (!rotate)
			{
				transform.Translate((Vector3)RuntimeServices.InvokeBinaryOperator("op_Multiply", direction, Time.deltaTime));
			}
			else
			{
				transform.Rotate((Vector3)RuntimeServices.InvokeBinaryOperator("op_Multiply", direction, Time.deltaTime));
			}
		}
	}

	public virtual void Main()
	{
		positione[0] = pos1;
		positione[1] = pos2;
		positione[2] = pos3;
		positione[3] = pos4;
	}
}
