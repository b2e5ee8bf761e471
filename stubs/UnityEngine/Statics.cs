// Stand-in for Unity's static services: RenderSettings, PlayerPrefs (in memory), Debug, Time,
// Screen, Input, Application and WaitForSeconds. The host (Host.cs) sets Time, Screen and touches.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public struct Touch { }

	public static class Input
	{
		public static bool multiTouchEnabled;
		public static Touch[] touches = new Touch[0];
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		// Records the level and destroys every object that DontDestroyOnLoad did not keep; the
		// host then builds the new scene's objects.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject o in Host.objects.Where(o => !o.kept).ToList()) Object.Destroy(o);
		}
	}
}
