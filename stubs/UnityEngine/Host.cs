// Not Unity: the host's part of the engine stand-in, as small as it can be. It keeps the scene's
// objects, sends the scripts' messages by reflection, steps frames, resumes coroutines, takes a
// click for the next GUI pass and keeps what that pass drew and what audio was started.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public record Drawn(string kind, Rect rect, string text, string style);

		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static readonly List<string> played = new List<string>();
		internal static Vector3? click;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		// The click is taken by the GUI.Button that holds the point in the next frame's OnGUI.
		public static void Click(float x, float y) { click = new Vector3(x, y, 0); }

		// One frame: Start once, then Update, then the coroutines that are due, then OnGUI.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour b in Live())
			{
				if (b.started) continue;
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Live()) Send(b, "Update");
			foreach (Coroutine c in coroutines.Where(c => Time.time >= c.resumeAt).ToList())
			{
				coroutines.Remove(c);
				Resume(c);
			}
			drawn.Clear();
			foreach (MonoBehaviour b in Live()) Send(b, "OnGUI");
			click = null;
		}

		// Clears the scene and the engine's state, as a fresh start of the player.
		public static void Reset()
		{
			foreach (GameObject o in objects.ToList()) Object.Destroy(o);
			coroutines.Clear();
			drawn.Clear();
			played.Clear();
			click = null;
			Time.time = Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			RenderSettings.skybox = null;
			RenderSettings.fog = false;
			GUI.matrix = Matrix4x4.identity;
			Screen.width = 1024;
			Screen.height = 768;
			Input.multiTouchEnabled = false;
			Application.loadedLevelName = "";
		}

		public static string Name(Object o) => o == null ? "none" : o.name;

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject o in objects.ToList())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
					if (b != null && o.activeSelf && b.enabled) yield return b;
		}

		internal static void Send(Component c, string message)
		{
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// Runs a coroutine to its next yield; a destroyed owner's coroutine stops.
		internal static void Resume(Coroutine c)
		{
			if (c.owner == null || !c.routine.MoveNext()) return;
			c.resumeAt = Time.time + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			coroutines.Add(c);
		}
	}
}
