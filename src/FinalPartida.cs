/*
 * Eases its x toward the player every frame. Once GameLogic reports the end of the game, it runs
 * the end sequence: it hides the controls and pick-up GUI, moves two walls, switches to the end
 * camera and background, shows the end GUI and loads the results scene. The walls first move apart
 * at double speed for t seconds, then reverse at normal speed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FinalPartida : MonoBehaviour
{
	public GameObject pared_fin_partida_0;

	public GameObject pared_fin_partida_1;

	public GameObject camara_fin_partida;

	public GameObject camara_principal;

	public float velocidad;

	private bool abrir_paredes;

	private bool abriendo_paredes;

	public GameObject gui_fin_partida;

	public GameObject fondo_fin_partida;

	public GameObject Controles;

	public GameObject gui_recoger_arma;

	private GameObject player;

	private GameLogic script_game_logic;

	private float smooth;

	public FinalPartida()
	{
		smooth = 10f;
	}

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		script_game_logic = (GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic));
	}

	public virtual void Update()
	{
		// Lerp factor deltaTime×10: at 60 fps it is about 0.167, closing roughly a sixth of the x
		// gap each frame while y and z stay put.
		transform.position = Vector3.Lerp(transform.position, new Vector3(player.transform.position.x, transform.position.y, transform.position.z), Time.deltaTime * smooth);
		if (!script_game_logic.GetFinJuego())
		{
			return;
		}
		// This latch makes the end coroutine start only once, even though the end-of-game check
		// passes on every frame from then on.
		if (!abriendo_paredes)
		{
			abriendo_paredes = true;
			StartCoroutine(AbrirParedes(1f));
		}
		if (!abrir_paredes)
		{
			pared_fin_partida_0.transform.Translate(-Vector3.right * Time.deltaTime * velocidad * 2f);
			pared_fin_partida_1.transform.Translate(Vector3.right * Time.deltaTime * velocidad * 2f);
		}
		else
		{
			pared_fin_partida_0.transform.Translate(Vector3.right * Time.deltaTime * velocidad);
			pared_fin_partida_1.transform.Translate(-Vector3.right * Time.deltaTime * velocidad);
		}
	}

	public virtual IEnumerator AbrirParedes(float t)
	{
		Controles.SetActive(false);
		gui_recoger_arma.SetActive(false);
		yield return new WaitForSeconds(t);
		// From here, Update reverses both walls at normal speed.
		abrir_paredes = true;
		((Camera)camara_principal.GetComponent(typeof(Camera))).enabled = false;
		fondo_fin_partida.SetActive(true);
		camara_fin_partida.SetActive(true);
		yield return new WaitForSeconds(0.7f);
		gui_fin_partida.SetActive(true);
		yield return new WaitForSeconds(3f);
		// Total delay before the scene change is t + 0.7 + 3 seconds, 4.7 with t = 1. The results
		// scene comes first; its back button leads on to the interstitial.
		Application.LoadLevel("Escena_Resultado_Partida");
	}

	public virtual void Main()
	{
	}
}
