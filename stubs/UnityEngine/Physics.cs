// Stand-in for the Unity engine: colliders, the character controller and ray casts. There is no
// physics world: the only solid thing is the stand-in ground, a plane the host sets (height at x = z = 0
// and normal; flat at y = 0 by default). Triggers are not simulated: the host sends them (Loop.Trigger).

namespace UnityEngine
{
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
	}

	public class ControllerColliderHit
	{
		public CharacterController controller;
		public GameObject gameObject;
		public Vector3 point, normal, moveDirection;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public float height = 2;
		public float minMoveDistance = 0.001f;
		public Vector3 velocity;
		public bool isGrounded;

		/// <summary>Moves by motion, stopping on the ground; touching it reports OnControllerColliderHit.
		/// A move shorter than minMoveDistance does nothing.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			if (motion.magnitude < minMoveDistance) return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
			Vector3 start = transform.position, end = start + motion;
			float ground = Physics.GroundHeightAt(end.x, end.z);
			isGrounded = end.y <= ground + 0.001f;
			if (isGrounded) end.y = ground;
			transform.position = end;
			if (Time.deltaTime > 0) velocity = (end - start) / Time.deltaTime;
			if (!isGrounded) return CollisionFlags.None;
			if (Physics.ground)
				Loop.Send(gameObject, "OnControllerColliderHit", new object[] { new ControllerColliderHit {
					controller = this, gameObject = Physics.ground, point = end, normal = Physics.groundNormal,
					moveDirection = motion.normalized } });
			return CollisionFlags.Below;
		}
	}

	public static class Physics
	{
		/// <summary>The stand-in ground: its object, its height at x = z = 0, and its unit normal.</summary>
		public static GameObject ground;
		public static float groundHeight;
		public static Vector3 groundNormal = Vector3.up;

		public static void SetGround(float height, Vector3 normal)
		{
			groundHeight = height;
			groundNormal = normal.normalized;
		}

		internal static float GroundHeightAt(float x, float z)
		{
			if (groundNormal.y < 1e-4f) return float.NegativeInfinity;
			return groundHeight - (groundNormal.x * x + groundNormal.z * z) / groundNormal.y;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(origin, direction, out hitInfo, Mathf.Infinity);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			float facing = Vector3.Dot(groundNormal, direction);
			if (System.Math.Abs(facing) < 1e-6f) return false;
			float distance = Vector3.Dot(groundNormal, new Vector3(0, groundHeight, 0) - origin) / facing;
			if (distance < -0.01f || distance > maxDistance) return false;
			hitInfo.distance = System.Math.Max(distance, 0);
			hitInfo.point = origin + direction * hitInfo.distance;
			hitInfo.normal = groundNormal;
			hitInfo.collider = ground ? ground.collider : null;
			return true;
		}
	}
}
