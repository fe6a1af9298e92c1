// Starts the game at a scene through the example host, with its own preferences file, and runs
// the host's commands, returning what they print.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Partida : IDisposable
{
	readonly StringWriter salida = new StringWriter();

	public readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	/// <param name="guardado">key=value lines written to the preferences file before the start.</param>
	public Partida(string escena, bool tactil = false, Action antes = null, string[] guardado = null)
	{
		if (guardado != null)
		{
			File.WriteAllLines(Prefs, guardado);
		}
		VariablesGlobales.reproducir_musica_menus = true;
		VariablesGlobales.puntuacion = 0;
		VariablesGlobales.nivel = 0;
		antes?.Invoke();
		Host.Iniciar(escena, tactil, Prefs, salida);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Ejecutar(params string[] comandos)
	{
		int inicio = salida.GetStringBuilder().Length;
		foreach (string comando in comandos)
		{
			Host.Ejecutar(comando);
		}
		return salida.ToString().Substring(inicio);
	}

	public string Todo { get { return salida.ToString(); } }

	/// <summary>How many lines of the output are exactly this line.</summary>
	public static int Veces(string texto, string linea)
	{
		return Regex.Matches(texto, "^" + Regex.Escape(linea) + "$", RegexOptions.Multiline).Count;
	}

	public static T Script<T>(string objeto) where T : Component
	{
		return GameObject.Find(objeto).GetComponent<T>();
	}

	public void Dispose()
	{
		File.Delete(Prefs);
	}
}
