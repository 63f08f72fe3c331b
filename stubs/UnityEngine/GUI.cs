// Stand-in for the Unity engine, which is not on these machines: the immediate-mode GUI and the
// editor's gizmos. Nothing is rendered; what is drawn is kept for the host to read (Engine).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>
		/// Identity at the start of each script's OnGUI.
		/// </summary>
		public static Matrix4x4 matrix;
		public static int depth;

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("Texture", position, image?.name);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		/// <summary>
		/// True in the frame where a click landed inside the rect, through GUI.matrix; GUI y runs
		/// down from the top of the screen.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Draw("Button", position, text);
			return Input.GetMouseButtonDown(0) && onScreen.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}

		static Rect Draw(string kind, Rect position, string text)
		{
			Rect onScreen = matrix.Apply(position);
			Engine.drawn.Add(new Drawing(kind, onScreen, text));
			return onScreen;
		}
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius)
		{
			Engine.gizmos.Add(new Gizmo("Sphere", color, center, center + new Vector3(radius, 0f, 0f)));
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			Engine.gizmos.Add(new Gizmo("Line", color, from, to));
		}
	}
}
