/*
 * Shows one timer digit by swapping the material texture each frame: global.TimeDigit2 picks a
 * texture from TextureList, and FallbackTexture is used when the digit is outside 0–9. Main fills
 * TextureList from the ten inspector slots, so it must run before Update reaches a valid digit.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CheckTime2 : MonoBehaviour
{
	public Texture Texture0;

	public Texture Texture1;

	public Texture Texture2;

	public Texture Texture3;

	public Texture Texture4;

	public Texture Texture5;

	public Texture Texture6;

	public Texture Texture7;

	public Texture Texture8;

	public Texture Texture9;

	public Texture FallbackTexture;

	public UnityScript.Lang.Array TextureList;

	public CheckTime2()
	{
		TextureList = new UnityScript.Lang.Array();
	}

	public virtual void Update()
	{
		// Values outside 0–9 have no slot, so -1 or 10, for example, show FallbackTexture through
		// a late-bound material update.
		if (global.TimeDigit2 < 0 || global.TimeDigit2 > 9)
		{
			Texture texture = FallbackTexture;
			object materialValue = UnityRuntimeServices.GetProperty(renderer, "material");
			RuntimeServices.SetProperty(materialValue, "mainTexture", texture);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1] { new UnityRuntimeServices.MemberValueTypeChange(gameObject, "material", materialValue) });
		}
		else
		{
			Material material = renderer.material;
			// Digit 7 selects Texture7, because Main stores each TextureN at index N. The element
			// is coerced below when it is not already a Texture.
			object digitTexture = TextureList[global.TimeDigit2];
			if (!(digitTexture is Texture))
			{
				digitTexture = RuntimeServices.Coerce(digitTexture, typeof(Texture));
			}
			material.mainTexture = (Texture)digitTexture;
		}
	}

	public virtual void Main()
	{
		TextureList[0] = Texture0;
		TextureList[1] = Texture1;
		TextureList[2] = Texture2;
		TextureList[3] = Texture3;
		TextureList[4] = Texture4;
		TextureList[5] = Texture5;
		TextureList[6] = Texture6;
		TextureList[7] = Texture7;
		TextureList[8] = Texture8;
		TextureList[9] = Texture9;
	}
}
