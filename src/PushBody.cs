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
		// Pushes only while grounded and moving faster than 2 but slower than 18 units per second.
		if (hit.collider.attachedRigidbody != null && characterController.isGrounded && !(characterController.velocity.magnitude >= 18f) && !(characterController.velocity.magnitude <= 2f))
		{
			// A random multiplier between 2.5 and 3.5 varies the push strength.
			float num = UnityEngine.Random.Range(2.5f, 3.5f);
			// Kinematic bodies and downward hits steeper than -0.1 are skipped.
			if (!(attachedRigidbody == null) && !attachedRigidbody.isKinematic && !(hit.moveDirection.y < -0.1f))
			{
				Rigidbody rigidbody = attachedRigidbody;
				Vector3 velocity = hit.moveDirection;
				velocity = new Vector3(velocity.x, hit.moveDirection.y, hit.moveDirection.z);
				rigidbody.velocity = velocity * num;
			}
		}
	}

	public virtual void Main()
	{
	}
}
