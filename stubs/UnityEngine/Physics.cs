// Stand-in for the Unity engine: picking and box physics (axis-aligned boxes, no rotation).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>Finds the nearest collider box that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.Components<BoxCollider>())
			{
				float near = 0, far = float.MaxValue;
				for (int axis = 0; axis < 3; axis++)
				{
					float origin = Get(ray.origin, axis), direction = Get(ray.direction, axis);
					float min = Get(box.Min(), axis), max = Get(box.Max(), axis);
					if (direction == 0)
					{
						if (origin < min || origin > max)
							far = -1;
						continue;
					}
					float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < nearest)
				{
					nearest = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>
		/// One step of 0.02 s: forces, gravity and drag on each body, its move, then triggers and
		/// solid boxes, which push it out along the axis of least overlap.
		/// </summary>
		internal static void Step()
		{
			float dt = Time.fixedDeltaTime;
			List<BoxCollider> boxes = Engine.Components<BoxCollider>().ToList();
			foreach (Rigidbody body in Engine.Components<Rigidbody>().ToList())
			{
				body.velocity = (body.velocity + (body.force + new Vector3(0, -9.81f, 0)) * dt) * Math.Max(0, 1 - body.drag * dt);
				body.force = Vector3.zero;
				body.transform.position = body.transform.position + body.velocity * dt;
				BoxCollider own = body.GetComponent<BoxCollider>();
				List<Collider> touching = new List<Collider>();
				foreach (BoxCollider other in boxes.Where(b => b.gameObject != body.gameObject))
				{
					// How far the body must move on each axis, towards its own side, to stop overlapping.
					float[] depth = new float[3];
					for (int axis = 0; axis < 3; axis++)
						depth[axis] = Get(own.transform.position, axis) < Get(other.transform.position, axis)
							? Get(own.Max(), axis) - Get(other.Min(), axis) : Get(other.Max(), axis) - Get(own.Min(), axis);
					if (depth.Min() <= 0)
						continue;
					touching.Add(other);
					bool isNew = !body.touching.Contains(other);
					if (other.isTrigger)
					{
						if (isNew)
						{
							body.gameObject.Notify("OnTriggerEnter", other);
							other.gameObject.Notify("OnTriggerEnter", own);
						}
						continue;
					}
					int least = Array.IndexOf(depth, depth.Min());
					float side = Get(own.transform.position, least) < Get(other.transform.position, least) ? -1 : 1;
					Vector3 normal = Set(Vector3.zero, least, side);
					Vector3 before = body.velocity;
					body.transform.position = body.transform.position + normal * depth[least];
					body.velocity = Set(body.velocity, least, 0);
					if (isNew)
					{
						Collision collision = new Collision { relativeVelocity = before, contacts = new[] { new ContactPoint { normal = normal } } };
						body.gameObject.Notify("OnCollisionEnter", collision);
						other.gameObject.Notify("OnCollisionEnter", collision);
					}
				}
				body.touching = touching;
			}
		}

		internal static float Get(Vector3 v, int axis)
		{
			return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
		}

		static Vector3 Set(Vector3 v, int axis, float value)
		{
			if (axis == 0) v.x = value;
			else if (axis == 1) v.y = value;
			else v.z = value;
			return v;
		}
	}

	public struct Ray
	{
		internal Vector3 origin;
		internal Vector3 direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		/// <summary>Player's part: the box's size, before the object's world scale.</summary>
		public Vector3 size = new Vector3(1, 1, 1);
		/// <summary>Player's part: a trigger reports overlaps and stops nothing.</summary>
		public bool isTrigger;

		internal Vector3 Min()
		{
			return transform.position - Half();
		}

		internal Vector3 Max()
		{
			return transform.position + Half();
		}

		Vector3 Half()
		{
			Vector3 scale = transform.lossyScale;
			return new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), Math.Abs(size.z * scale.z)) / 2;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>Player's part: the share of velocity lost per second.</summary>
		public float drag;
		internal Vector3 force;
		internal List<Collider> touching = new List<Collider>();

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 normal;
	}
}
