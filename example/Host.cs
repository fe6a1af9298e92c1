// The example host's commands: frames, touches, keys, buttons, the mouse, axes, GUI clicks and
// what the screen shows.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// The invariant culture makes numbers in commands use a dot as the decimal separator, whatever
	/// the machine's locale.
	/// </summary>
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;

	/// <summary>Registers every scene, loads the first one and runs its first frame.</summary>
	public static void Iniciar(string escena, bool tactil, string prefs, TextWriter salida)
	{
		Engine.Reiniciar();
		Engine.Salida = salida;
		PlayerPrefs.Archivo = prefs;
		Input.touchSupported = tactil;
		Escenas.Registrar();
		Engine.CargarEscena(escena);
		Engine.Fotograma();
	}

	public static void Ejecutar(string linea)
	{
		// Blank lines do nothing. resto keeps the text after the command word with its inner
		// spaces intact, so click and where can take names that contain spaces.
		string[] p = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0)
		{
			return;
		}
		string resto = linea.Trim().Substring(p[0].Length).Trim();
		// A missing argument, a number that does not parse or an unknown key name falls into the
		// catch below. It prints the line back as a bad command without stopping the host.
		try
		{
			switch (p[0])
			{
				case "wait":
					Engine.Esperar(Numero(p[1]));
					break;
				case "touch":
					Tocar(p[1], p.Length > 2 ? Numero(p[2]) : 0f);
					break;
				case "key":
					Input.teclas.Add(Enum.Parse<KeyCode>(p[1]));
					// Key, button and mouse presses last one frame: the Fotograma helper runs the
					// frame, then releases the input.
					Fotograma();
					break;
				case "button":
					Input.botones.Add(p[1]);
					Fotograma();
					break;
				case "mouse":
					// Without coordinates, the click lands at the screen centre.
					Input.mousePosition = p.Length > 3 ? new Vector3(Numero(p[2]), Numero(p[3]), 0f) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
					Input.botones_raton.Add(int.Parse(p[1], inv));
					Fotograma();
					break;
				case "axis":
					// An axis value is stored without running a frame and holds until it is set
					// again.
					Input.ejes[p[1]] = Numero(p[2]);
					break;
				case "click":
					// Engine.Fotograma clears Pulsar at the end of the frame, so a click reaches
					// only one round of OnGUI.
					Engine.Pulsar = resto;
					Engine.Fotograma();
					break;
				case "show":
					Mostrar();
					break;
				case "where":
					Donde(resto);
					break;
				default:
					Engine.Imprimir("error: unknown command " + p[0]);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Engine.Imprimir("error: bad command " + linea.Trim());
		}
	}

	static float Numero(string s) { return float.Parse(s, inv); }

	static void Fotograma()
	{
		Engine.Fotograma();
		Input.Soltar();
	}

	/// <summary>
	/// Presses the centre of the named image: one Began frame, Stationary frames until segundos of
	/// game time have passed, then one frame after release. A touch with no time runs two frames in
	/// all. The 1e-5 margin keeps float rounding from adding an extra frame.
	/// </summary>
	static void Tocar(string nombre, float segundos)
	{
		GameObject objeto = GameObject.Find(nombre);
		GUITexture boton = objeto != null ? objeto.GetComponent<GUITexture>() : null;
		if (boton == null)
		{
			Engine.Imprimir("error: no image " + nombre);
			return;
		}
		Rect r = boton.Rectangulo();
		Vector2 centro = new Vector2(r.x + r.width / 2f, r.y + r.height / 2f);
		float hasta = Time.time + segundos;
		Input.touches = new[] { new Touch(centro, TouchPhase.Began) };
		Engine.Fotograma();
		while (Time.time < hasta - 1e-5f && !Engine.Terminado)
		{
			Input.touches = new[] { new Touch(centro, TouchPhase.Stationary) };
			Engine.Fotograma();
		}
		Input.Soltar();
		Engine.Fotograma();
	}

	static void Mostrar()
	{
		foreach (GameObject go in Engine.Objetos())
		{
			if (!go.activeInHierarchy)
			{
				continue;
			}
			GUIText texto = go.GetComponent<GUIText>();
			if (texto != null && texto.enabled)
			{
				// Newlines are escaped so each text stays on one output line.
				Engine.Imprimir("text " + go.name + " \"" + texto.text.Replace("\n", "\\n") + "\"");
			}
			GUITexture imagen = go.GetComponent<GUITexture>();
			if (imagen != null && imagen.enabled)
			{
				Rect r = imagen.Rectangulo();
				Engine.Imprimir(string.Format(inv, "image {0} {1:0} {2:0} {3:0} {4:0}", go.name, r.x, r.y, r.width, r.height));
			}
		}
		foreach (string dibujo in Engine.Dibujado)
		{
			Engine.Imprimir(dibujo);
		}
	}

	/// <summary>
	/// Prints every object with that name, active or not, with its position to two decimals.
	/// Nothing is printed when no object matches.
	/// </summary>
	static void Donde(string nombre)
	{
		foreach (GameObject go in Engine.Objetos())
		{
			if (go.name == nombre)
			{
				Vector3 p = go.transform.position;
				Engine.Imprimir(string.Format(inv, "{0} {1} {2:0.##} {3:0.##} {4:0.##}", nombre, go.activeInHierarchy ? "active" : "inactive", p.x, p.y, p.z));
			}
		}
	}
}
