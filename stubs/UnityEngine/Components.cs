// Stand-in for Unity's engine components (camera, sound, rendering, particles, 2D physics,
// canvas). Not Unity: each keeps the state the game's scripts set and read, and does nothing
// that needs a screen or a sound card.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The Camera of "Main Camera".</summary>
		public static Camera main { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public string sortingLayerName = "Default";
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Collider2D : Behaviour { }

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>The collider the pointer is on, when point is the pointer's point.</summary>
		public static Collider2D OverlapPoint(Vector2 point) { return Input.Under(point); }
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D { collider = Input.Under(origin) }; }
	}

	public class Canvas : Behaviour { }
}
