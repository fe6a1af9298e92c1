// The example host: starts the game at a scene and reads the host's commands from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string escena = "Escena_Presentacion";
		string prefs = "playerprefs.txt";
		bool tactil = false;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--touch")
			{
				tactil = true;
			}
			else if (args[i] == "--prefs" && i + 1 < args.Length)
			{
				prefs = args[++i];
			}
			else
			{
				escena = args[i];
			}
		}
		Host.Iniciar(escena, tactil, prefs, Console.Out);
		string linea;
		while (!Engine.Terminado && (linea = Console.ReadLine()) != null)
		{
			Host.Ejecutar(linea);
		}
		return 0;
	}
}
