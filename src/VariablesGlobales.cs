/*
 * Static state shared across scenes: active challenge, score, level, and whether menu music plays,
 * which starts true. GameLogic resets score and level on Start.
 */
using System;
using UnityEngine;

[Serializable]
public class VariablesGlobales : MonoBehaviour
{
	[NonSerialized]
	public static int desafio_activo;

	[NonSerialized]
	public static int puntuacion;

	[NonSerialized]
	public static int nivel;

	[NonSerialized]
	public static bool reproducir_musica_menus = true;

	public virtual void Main()
	{
	}
}
