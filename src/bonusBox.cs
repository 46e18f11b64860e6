/*
 * While a Player-tagged collider is inside, sets global.activ1 and global.bonusBox and shows one
 * info message. On exit it clears both flags and shows another message.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class bonusBox : MonoBehaviour
{
	public string triggerTag;

	public bonusBox()
	{
		triggerTag = "Player";
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == triggerTag)
		{
			global.activ1 = true;
			global.bonusBox = true;
			global.guiTextInfText = "время в очки";
			global.guiTextInfColor = new Color(0.7f, 0.5f, 0.1f, 1f);
			// Both handlers reset guiTextInfA to 1 and guiTextInfPosition to 0 each time they set
			// new text.
			global.guiTextInfA = 1;
			global.guiTextInfPosition = 0;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == triggerTag)
		{
			global.activ1 = false;
			global.bonusBox = false;
			global.guiTextInfText = "порядок";
			global.guiTextInfColor = new Color(0.1f, 0.7f, 0.1f, 1f);
			global.guiTextInfA = 1;
			global.guiTextInfPosition = 0;
		}
	}

	public virtual void Main()
	{
	}
}
