/*
 * When any collider enters and global.bonusActivA is false, copies alpha and beta into global
 * state, counts the pickup in SaveData.statistics[4] and destroys itself.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bonus : MonoBehaviour
{
	public int alpha;

	public bool beta;

	public bonus()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (!global.bonusActivA)
		{
			global.bonusN = alpha;
			global.bonusActivSpeed = beta;
			SaveData.statistics[4] = RuntimeServices.InvokeBinaryOperator("op_Addition", SaveData.statistics[4], 1);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
