// Stand-in for the Unity engine's services: Time, Input, Screen, Application, PlayerPrefs, sound
// (each play is a printed line), lights, renderers and textures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double tiempo;
		static float delta;
		internal static bool en_fisica;

		public static float time { get { return (float)tiempo; } }

		public static float deltaTime { get { return en_fisica ? fixedDeltaTime : delta; } }

		/// <summary>
		/// Fixed at 0.02 with no setter in this stub, while Unity's fixedDeltaTime can be set.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }

		public static float timeScale { get; set; } = 1f;

		internal static void Avanzar()
		{
			delta = timeScale / 60f;
			tiempo += delta;
		}

		internal static void Reiniciar()
		{
			tiempo = 0;
			delta = 0f;
			timeScale = 1f;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Space, E, Escape, Return, LeftArrow, RightArrow, UpArrow, DownArrow }

	public struct Touch
	{
		public Touch(Vector2 position, TouchPhase phase)
		{
			this.position = position;
			this.phase = phase;
		}

		public Vector2 position { get; }

		public TouchPhase phase { get; }
	}

	/// <summary>The device's input, set by the host frame by frame.</summary>
	public static class Input
	{
		public static Touch[] touches { get; set; } = new Touch[0];

		public static bool touchSupported { get; set; }

		public static Vector3 mousePosition { get; set; }

		public static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
		public static readonly HashSet<string> botones = new HashSet<string>();
		public static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		public static readonly HashSet<int> botones_raton = new HashSet<int>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static float GetAxis(string axisName)
		{
			return ejes.TryGetValue(axisName, out float v) ? v : 0f;
		}

		public static bool GetButtonDown(string buttonName) { return botones.Contains(buttonName); }

		public static bool GetKeyDown(KeyCode key) { return teclas.Contains(key); }

		public static bool GetMouseButtonDown(int button) { return botones_raton.Contains(button); }

		/// <summary>Lifts what went down for one frame: touches, buttons, keys and mouse buttons.</summary>
		public static void Soltar()
		{
			touches = new Touch[0];
			botones.Clear();
			teclas.Clear();
			botones_raton.Clear();
		}

		internal static void Reiniciar()
		{
			Soltar();
			ejes.Clear();
			mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed at 1280 by 720 here, while Unity reports the actual screen
		/// size.
		/// </summary>
		public static int width { get { return 1280; } }

		public static int height { get { return 720; } }

		public static bool showCursor { get; set; } = true;

		public static bool lockCursor { get; set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.ExisteEscena(name))
			{
				Engine.CargarAlFinal(name);
			}
			else
			{
				Engine.Imprimir("error: scene " + name + " is not in the build");
			}
		}

		public static void Quit()
		{
			Engine.Imprimir("quit");
			Engine.Terminado = true;
		}
	}

	/// <summary>Saved integers, kept in a text file of key=value lines so they outlive a restart.</summary>
	public static class PlayerPrefs
	{
		static string archivo = "playerprefs.txt";
		static Dictionary<string, int> valores;

		public static string Archivo
		{
			get { return archivo; }
			set { archivo = value; valores = null; }
		}

		static Dictionary<string, int> Valores()
		{
			if (valores == null)
			{
				valores = new Dictionary<string, int>();
				if (File.Exists(archivo))
				{
					foreach (string linea in File.ReadAllLines(archivo))
					{
						int igual = linea.LastIndexOf('=');
						if (igual > 0 && int.TryParse(linea.Substring(igual + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v))
						{
							valores[linea.Substring(0, igual)] = v;
						}
					}
				}
			}
			return valores;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Valores().TryGetValue(key, out int v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Valores()[key] = value;
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, int> par in valores)
			{
				lineas.Add(par.Key + "=" + par.Value.ToString(CultureInfo.InvariantCulture));
			}
			// Each SetInt rewrites the whole file at once in this stub, while Unity keeps changes
			// in memory and by default writes them to disk only on Save or when the application
			// quits.
			File.WriteAllLines(archivo, lineas);
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public bool mute { get; set; }

		public bool playOnAwake { get; set; }

		void Sonar()
		{
			if (enabled && !mute)
			{
				Engine.Imprimir("sound " + gameObject.name);
			}
		}

		public void Play()
		{
			Sonar();
		}

		/// <summary>
		/// The clip and volumeScale arguments are ignored here, while Unity plays the given clip
		/// scaled by volumeScale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			Sonar();
		}
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		Material propio = new Material();

		public Material material { get { return propio; } set { propio = value; } }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
