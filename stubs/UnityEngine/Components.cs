// Stand-in for the engine's built-in components (UnityEngine): a plain physics of axis-aligned boxes
// for colliders, the character controller and raycasts, and components that only hold or record
// what the scripts set (audio, animation, renderer, light, particles, textures). Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		public Rigidbody attachedRigidbody { get { return rigidbody; } }

		internal static bool Overlap(Vector3 centerA, Vector3 halfA, Vector3 centerB, Vector3 halfB)
		{
			const float skin = 1e-4f;
			return Math.Abs(centerA.x - centerB.x) < halfA.x + halfB.x - skin
				&& Math.Abs(centerA.y - centerB.y) < halfA.y + halfB.y - skin
				&& Math.Abs(centerA.z - centerB.z) < halfA.z + halfB.z - skin;
		}
	}

	/// <summary>A box around its object, ignoring rotation.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 HalfSize { get { return size / 2; } }
		internal Vector3 Center { get { return transform.position + center; } }

		internal static IEnumerable<BoxCollider> All(bool triggers)
		{
			foreach (GameObject o in Host.objects.ToArray())
			{
				if (o.destroyed) continue;
				foreach (Component c in o.components)
				{
					if (c is BoxCollider box && !box.destroyed && box.isTrigger == triggers) yield return box;
				}
			}
		}
	}

	/// <summary>Moves as a box of its height and twice its radius: lands on solid boxes, stops at
	/// their sides, and reports the trigger boxes it enters, stays in and leaves.</summary>
	public class CharacterController : Collider
	{
		public float height = 2;
		public float radius = 0.5f;
		public bool isGrounded;
		public Vector3 velocity;

		readonly HashSet<BoxCollider> inside = new HashSet<BoxCollider>();

		Vector3 HalfSize { get { return new Vector3(radius, height / 2, radius); } }

		public void Move(Vector3 motion)
		{
			Vector3 start = transform.position;
			Vector3 position = start;
			Vector3 half = HalfSize;
			List<BoxCollider> touched = new List<BoxCollider>();
			isGrounded = false;
			foreach (int axis in new[] { 1, 0, 2 })
			{
				float step = motion[axis];
				if (step == 0) continue;
				float limit = position[axis] + step;
				// The box swept along the step, so a long step does not pass through a thin box.
				Vector3 swept = position, sweptHalf = half;
				swept[axis] += step / 2;
				sweptHalf[axis] += Math.Abs(step) / 2;
				foreach (BoxCollider box in BoxCollider.All(false))
				{
					if (box.gameObject == gameObject || !Overlap(swept, sweptHalf, box.Center, box.HalfSize) || Overlap(position, half, box.Center, box.HalfSize)) continue;
					float face = step > 0
						? box.Center[axis] - box.HalfSize[axis] - half[axis]
						: box.Center[axis] + box.HalfSize[axis] + half[axis];
					limit = step > 0 ? Math.Min(limit, face) : Math.Max(limit, face);
					if (axis == 1 && step < 0) isGrounded = true;
					touched.Add(box);
				}
				position[axis] = limit;
			}
			transform.position = position;
			// A hit is reported while velocity still holds the move before this one.
			foreach (BoxCollider box in touched)
			{
				Host.SendAll(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = box, moveDirection = motion.normalized });
			}
			velocity = Time.deltaTime > 0 ? (position - start) / Time.deltaTime : Vector3.zero;
			UpdateTriggers();
		}

		void UpdateTriggers()
		{
			HashSet<BoxCollider> now = new HashSet<BoxCollider>();
			foreach (BoxCollider box in BoxCollider.All(true))
			{
				if (box.gameObject != gameObject && Overlap(transform.position, HalfSize, box.Center, box.HalfSize)) now.Add(box);
			}
			foreach (BoxCollider box in now)
			{
				string message = inside.Contains(box) ? "OnTriggerStay" : "OnTriggerEnter";
				Host.SendAll(box.gameObject, message, this);
				Host.SendAll(gameObject, message, box);
			}
			foreach (BoxCollider box in inside)
			{
				if (now.Contains(box) || box.destroyed) continue;
				Host.SendAll(box.gameObject, "OnTriggerExit", this);
				Host.SendAll(gameObject, "OnTriggerExit", box);
			}
			inside.Clear();
			inside.UnionWith(now);
		}
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Vector3 origin, Vector3 direction)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, float.PositiveInfinity);
		}

		/// <summary>The nearest solid box along the ray; a box that holds the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (BoxCollider box in BoxCollider.All(false))
			{
				Vector3 min = box.Center - box.HalfSize, max = box.Center + box.HalfSize;
				float enter = 0, exit = float.PositiveInfinity;
				bool inside = true, miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (origin[i] < min[i] || origin[i] > max[i]) inside = false;
					if (Math.Abs(d[i]) < 1e-8f)
					{
						miss = origin[i] < min[i] || origin[i] > max[i];
						continue;
					}
					float t1 = (min[i] - origin[i]) / d[i], t2 = (max[i] - origin[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
					miss = enter > exit;
				}
				if (miss || inside || enter > best) continue;
				best = enter;
				found = true;
				hitInfo = new RaycastHit { point = origin + d * enter, distance = enter, collider = box };
			}
			return found;
		}
	}

	/// <summary>Holds velocity and flags; there is no integration.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool freezeRotation;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>Records the names of the clips it plays.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public readonly List<string> played = new List<string>();

		public void Play() { played.Add(clip == null ? null : clip.name); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip == null ? null : clip.name); }
	}

	/// <summary>Records the clips it is told to play.</summary>
	public class Animation : Behaviour
	{
		public readonly List<string> played = new List<string>();

		public bool Play() { played.Add(""); return true; }
		public bool Play(string animation) { played.Add(animation); return true; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;
		readonly int width;

		public Texture2D(int width, int height)
		{
			this.width = width;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public enum LightShadows { None, Hard }

	public class Light : Behaviour
	{
		public LightShadows shadows;
	}

	public class ParticleSystem : Component
	{
		public float startSize = 1;
	}
}
