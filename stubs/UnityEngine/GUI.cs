// Stand-in for Unity's immediate-mode GUI: nothing is drawn; each call is written to Host.drawn in
// screen coordinates, and a button returns true when the host's click falls inside it.
namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect screen = Draw("Button", position, text, style.name);
			if (Host.click is Vector3 click && screen.Contains(click))
			{
				Host.click = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, style.name); }
		public static void DrawTexture(Rect position, Texture image) { Draw("Texture", position, Host.Name(image), ""); }
		public static void Box(Rect position, string text) { Draw("Box", position, text, ""); }

		static Rect Draw(string kind, Rect position, string text, string style)
		{
			Vector3 min = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 max = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			Rect screen = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
			Host.drawn.Add(new Host.Drawn(kind, screen, text, style));
			return screen;
		}
	}
}
