using System;
using UnityEngine;

[Serializable]
public class CharacterMotor : MonoBehaviour
{
	// Crouch factor: 2 standing, 1 crouched; the run speed is scaled by am / 2.
	[NonSerialized]
	public static float am;

	// Sprint factor: 1, or 1.5 while sprinting.
	[NonSerialized]
	public static float an;

	// Speed bonus factor: 1, 1.5 or 0.7.
	[NonSerialized]
	public static float ao;

	// Gravity bonus factor: 1, or 0.5 under low gravity.
	[NonSerialized]
	public static float ap;

	[NonSerialized]
	public static float ag;

	// Gravity and fall cap scales, lowered by platforms, fans and the blueG zone.
	[NonSerialized]
	public static float gravityGlobal;

	[NonSerialized]
	public static float maxFallSpeedGlobal;

	// The motor's current velocity.
	[NonSerialized]
	public static Vector3 speed;

	[NonSerialized]
	public static float stateCM;

	[NonSerialized]
	public static bool padenie;

	public float runSpeed;

	public float jumpSpeed;

	public float maxFallSpeed;

	public Vector3 velocity;

	public CharacterMotor()
	{
		runSpeed = 10f;
		jumpSpeed = 8f;
		maxFallSpeed = 20f;
	}

	static CharacterMotor()
	{
		am = 2f;
		an = 1f;
		ao = 1f;
		ap = 1f;
		ag = 1f;
		gravityGlobal = 1f;
		maxFallSpeedGlobal = 1f;
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		float forward = (Input.GetKey("w") ? 1f : 0f) - (Input.GetKey("s") ? 1f : 0f);
		float side = (Input.GetKey("d") ? 1f : 0f) - (Input.GetKey("a") ? 1f : 0f);
		// Keys move along the player's own facing, flattened to the ground.
		Vector3 direction = transform.forward * forward + transform.right * side;
		direction.y = 0f;
		Vector3 run = direction.normalized * (runSpeed * am / 2f * an * ao);
		velocity = new Vector3(run.x, velocity.y, run.z);
		if (characterController.isGrounded && Input.GetKey("space"))
		{
			velocity.y = jumpSpeed;
		}
		velocity.y += Physics.gravity.y * gravityGlobal * ap * Time.deltaTime;
		if (velocity.y < -maxFallSpeed * maxFallSpeedGlobal)
		{
			velocity.y = -maxFallSpeed * maxFallSpeedGlobal;
		}
		characterController.Move(velocity * Time.deltaTime);
		// Landing ends the fall, so gravity builds up again from rest.
		if (characterController.isGrounded && velocity.y < 0f)
		{
			velocity.y = 0f;
		}
		speed = velocity;
	}

	public virtual void Main()
	{
	}
}
