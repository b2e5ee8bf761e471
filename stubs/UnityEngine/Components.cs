// Stand-in for Unity's built-in components and assets: they hold the state the scripts set, so a
// host can read it. No sound, physics, animation or navigation is made.
namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Material : Object { }
	public class Texture : Object { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	// Every clip started is written to Host.played; isPlaying tells what Play left running.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; Host.played.Add(Host.Name(clip)); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { Host.played.Add(Host.Name(clip)); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.played.Add(Host.Name(clip) + " at " + position); }
	}

	public class Collider : Component { }

	public class CharacterController : Collider
	{
		public float height = 2;
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool freezeRotation;
	}

	public class NavMeshAgent : Behaviour { }
	public class GUITexture : Behaviour { }

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}
}
