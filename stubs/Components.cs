// Stand-in for the Unity engine's built-in components and assets (UnityEngine and UnityEngine.UI).
// Physics is not simulated: triggers and collisions reach the scripts only through the host.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class PhysicMaterial : Object
	{
	}

	public class Collider : Component
	{
		public PhysicMaterial material;
	}

	public class MeshCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;

		public Collision(GameObject gameObject, Vector3 relativeVelocity)
		{
			this.gameObject = gameObject;
			this.relativeVelocity = relativeVelocity;
		}
	}

	/// <summary>Each frame moves its object straight toward the destination at speed.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed;
		Vector3 destination;
		bool moving;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			moving = true;
			return true;
		}

		void Update()
		{
			Vector3 way = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (moving)
				transform.position = way.magnitude <= step ? destination : transform.position + way * (step / way.magnitude);
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Texture2D : Object
	{
	}

	public class Sprite : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
		float fill = 1;

		/// <summary>Kept in 0..1, as Unity does.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = System.Math.Clamp(value, 0, 1); }
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
