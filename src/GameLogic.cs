/*
 * Runs one play session. Awake turns off menu music and disables the persistent music source.
 * Start resets score and level, shows the opening message and starts the game music a second
 * later. Each frame it watches for the player's death. fin_juego latches, so FinalizarPartida
 * starts only once, and FinalPartida polls it through GetFinJuego.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameLogic : MonoBehaviour
{
	private ControlNinja script_control_player;

	private bool fin_juego;

	private GUIPartida script_gui_partida;

	public AudioSource musica_juego;

	public virtual bool GetFinJuego()
	{
		return fin_juego;
	}

	public virtual void Awake()
	{
		VariablesGlobales.reproducir_musica_menus = false;
		GameObject objeto_musica = GameObject.FindGameObjectWithTag("ObjetoMusicaFondo");
		if (objeto_musica)
		{
			AudioSource audio_fondo = (AudioSource)objeto_musica.GetComponent(typeof(AudioSource));
			audio_fondo.enabled = false;
		}
	}

	public virtual IEnumerator Start()
	{
		VariablesGlobales.puntuacion = 0;
		VariablesGlobales.nivel = 0;
		script_control_player = (ControlNinja)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ControlNinja));
		script_gui_partida = (GUIPartida)GetComponent(typeof(GUIPartida));
		script_gui_partida.MostrarMensaje("GO UP\n100 floors of the dojo");
		yield return new WaitForSeconds(1f);
		musica_juego.Play();
	}

	public virtual void Update()
	{
		// fin_juego is never reset here, so the game can end only once per scene load.
		if (script_control_player.GetEstaMuerto() && !fin_juego)
		{
			fin_juego = true;
			StartCoroutine(FinalizarPartida(false));
		}
	}

	/// <summary>
	/// Update passes only false. FinalPartida's 4.7 s sequence also loads the results scene,
	/// typically before this 5 s wait ends.
	/// </summary>
	public virtual IEnumerator FinalizarPartida(bool juego_completado)
	{
		if (juego_completado)
		{
			script_gui_partida.MostrarMensaje("Congratulations\nGame Completed");
		}
		else
		{
			script_gui_partida.MostrarMensaje("Game Over");
		}
		yield return new WaitForSeconds(5f);
		Application.LoadLevel("Escena_Resultado_Partida");
	}

	public virtual void Main()
	{
	}
}
