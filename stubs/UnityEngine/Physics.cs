// Stand-in for the Unity engine's physics: colliders, the character controller, triggers and
// ray casts.
using System;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;
	}

	public class CharacterController : Collider
	{
		public float height { get; set; } = 2f;

		public float radius { get; set; } = 0.5f;

		public bool isGrounded { get; private set; }

		public CollisionFlags Move(Vector3 motion)
		{
			throw new NotImplementedException();
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public struct LayerMask
	{
		int valor;

		public static implicit operator LayerMask(int intVal) { return new LayerMask { valor = intVal }; }

		public static implicit operator int(LayerMask mask) { return mask.valor; }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask = -1)
		{
			throw new NotImplementedException();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;

		public static Camera main { get { throw new NotImplementedException(); } }

		public Ray ScreenPointToRay(Vector3 position) { throw new NotImplementedException(); }

		public Vector3 WorldToScreenPoint(Vector3 position) { throw new NotImplementedException(); }
	}

	public partial class Object
	{
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			throw new NotImplementedException();
		}
	}
}
