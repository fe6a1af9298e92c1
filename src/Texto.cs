/*
 * Holds Spanish UI labels in static strings assigned in Start, so any code can read them without a
 * reference. Until some Texto component has run Start, every field is null, so readers must run
 * later. Each Texto instance's Start writes the same values again, so adding another instance does
 * nothing new. Changing a label or the language means editing these assignments.
 */
using System;
using UnityEngine;

[Serializable]
public class Texto : MonoBehaviour
{
	[NonSerialized]
	public static string texto_boton_iniciar_partida;

	[NonSerialized]
	public static string texto_boton_menu_principal;

	[NonSerialized]
	public static string texto_boton_salir;

	[NonSerialized]
	public static string texto_boton_subir_datos;

	[NonSerialized]
	public static string texto_boton_pulse_para_continuar;

	[NonSerialized]
	public static string texto_boton_ranking;

	[NonSerialized]
	public static string texto_informacion_server_conectando;

	[NonSerialized]
	public static string texto_informacion_server_datos_recibidos;

	[NonSerialized]
	public static string texto_posicion;

	[NonSerialized]
	public static string texto_nombre;

	[NonSerialized]
	public static string texto_rango;

	[NonSerialized]
	public static string texto_ronda;

	[NonSerialized]
	public static string texto_record;

	public virtual void Start()
	{
		texto_boton_iniciar_partida = "Ir al Dojo";
		texto_boton_menu_principal = "Menu Principal";
		texto_boton_salir = "Salir";
		texto_boton_subir_datos = "Subir Record";
		texto_boton_pulse_para_continuar = "Pulse para continuar";
		texto_boton_ranking = "Ranking online";
		texto_informacion_server_conectando = "Conectando";
		texto_informacion_server_datos_recibidos = "Record Recibido";
		texto_posicion = "Posicion";
		texto_nombre = "Ninja";
		texto_rango = "Rango";
		texto_ronda = "Ronda";
		texto_record = "Record";
	}

	public virtual void Main()
	{
	}
}
