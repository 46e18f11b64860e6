/*
 * When the character controller hits a non-kinematic rigidbody while grounded and moving between 2
 * and 18 units per second, it sets that body's velocity along the hit direction, scaled by a
 * random 2.5–3.5.
 */
using System;
using UnityEngine;

[Serializable]
public class PushBody : MonoBehaviour
{
	public PushBody()
	{
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		Rigidbody attachedRigidbody = hit.collider.attachedRigidbody;
		if (hit.collider.attachedRigidbody != null && characterController.isGrounded && !(characterController.velocity.magnitude >= 18f) && !(characterController.velocity.magnitude <= 2f))
		{
			float pushStrength = UnityEngine.Random.Range(2.5f, 3.5f);
			// Hits pointing downward past -0.1, such as stepping onto the body, push nothing.
			if (!(attachedRigidbody == null) && !attachedRigidbody.isKinematic && !(hit.moveDirection.y < -0.1f))
			{
				attachedRigidbody.velocity = hit.moveDirection * pushStrength;
			}
		}
	}

	public virtual void Main()
	{
	}
}
