// Stand-in for the Unity engine's GUI: GUIText and GUITexture elements and the immediate-mode
// GUI, GUILayout and skins. Each OnGUI pass records what it draws for the host to show.
using System.Globalization;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition)
		{
			return this is GUITexture t && t.Rectangulo().Contains(screenPosition);
		}
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; } = string.Empty;

		public Color color { get; set; } = Color.white;

		public int fontSize { get; set; }

		public Vector2 pixelOffset { get; set; }
	}

	public class GUITexture : GUIElement
	{
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Texture texture { get; set; }

		public Rect pixelInset { get; set; }

		/// <summary>The screen rectangle: position x screen size, spread by scale x screen size, plus pixelInset.</summary>
		public Rect Rectangulo()
		{
			Vector3 p = transform.position;
			Vector3 s = transform.lossyScale;
			Rect r = pixelInset;
			float ancho = s.x * Screen.width, alto = s.y * Screen.height;
			return new Rect(p.x * Screen.width - ancho / 2f + r.x, p.y * Screen.height - alto / 2f + r.y, ancho + r.width, alto + r.height);
		}
	}

	public class RectOffset
	{
		public int left { get; set; }
		public int right { get; set; }
		public int top { get; set; }
		public int bottom { get; set; }
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal { get; } = new GUIStyleState();
		public RectOffset padding { get; } = new RectOffset();
		public RectOffset margin { get; } = new RectOffset();
		public int fontSize { get; set; }
		public float fixedHeight { get; set; }
		public TextAnchor alignment { get; set; }
	}

	public class GUISkin : Object
	{
		public GUIStyle label { get; } = new GUIStyle();
		public GUIStyle button { get; } = new GUIStyle();
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin { get; set; }

		internal static void Dibujar(string tipo, string texto)
		{
			Engine.dibujando?.Add(tipo + " \"" + texto.Replace("\n", "\\n") + "\"");
		}

		public static void Label(Rect position, string text)
		{
			Dibujar("label", text);
		}
	}

	public static class GUILayout
	{
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
		{
			func(id);
			return screenRect;
		}

		public static void BeginVertical() { }

		public static void EndVertical() { }

		public static void BeginHorizontal() { }

		public static void EndHorizontal() { }

		public static void Label(string text)
		{
			GUI.Dibujar("label", text);
		}

		/// <summary>True in the frame in which the host presses the button showing this text.</summary>
		public static bool Button(string text)
		{
			GUI.Dibujar("button", text);
			return Engine.Pulsar == text;
		}
	}
}
