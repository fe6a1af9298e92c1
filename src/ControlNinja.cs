/*
 * Moves a player character built on a CharacterController: each frame it reads keyboard and mouse
 * or touch input, turns it into a velocity held in direccion, applies gravity, and moves the
 * controller. It keeps the visuals in step by choosing which body object is active through
 * CambiarEstado, and which arm objects are shown through CambiarArma, Atacar and
 * DesactivarBrazosArmaAtaqueProgresivamente. An attack raises the attack arms to full alpha and
 * hides the idle arms. On later frames the fade method lowers that alpha until the attack arms are
 * deactivated, while a delayed coroutine brings the idle arms back. Weapon pickup goes through
 * item_activo, which is set from outside and is used both as a weapon number and as an index into
 * array_items.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ControlNinja : MonoBehaviour
{
	/// <summary>
	/// On-screen button textures, found by object name in Awake. ControlTouch hit-tests touch
	/// positions against them.
	/// </summary>
	private GUITexture imagen_boton_ATAQUE_1;
	private GUITexture imagen_boton_ATAQUE_2;
	private GUITexture imagen_boton_IZQUIERDA;
	private GUITexture imagen_boton_DERECHA;
	private GUITexture imagen_boton_SALTO;
	private GUITexture imagen_boton_RECOGER;

	/// <summary>
	/// Per-frame flags for the touch buttons. The two attack flags are cleared at the start of
	/// every ControlTouch call, and boton_SALTO_pulsado is cleared only while grounded.
	/// </summary>
	private bool boton_ATAQUE_1_pulsado;
	private bool boton_ATAQUE_2_pulsado;
	private bool boton_IZQUIERDA_pulsado;
	private bool boton_DERECHA_pulsado;
	private bool boton_SALTO_pulsado;

	/// <summary>
	/// Touch horizontal input in the range -1, 0 or 1. It persists between frames and is reset to 0
	/// only when there are no touches and no touch jump is in progress.
	/// </summary>
	private float eje_x;
	private float eje_y;

	/// <summary>
	/// Horizontal speed in units per second, multiplied by the axis value. For example, an axis of
	/// 0.5 with velocidad 6 gives direccion.x = 3.
	/// </summary>
	public float velocidad;
	public float velocidad_salto;

	/// <summary>
	/// Selects the weapon branch in Atacar, CambiarArma and the fade method (0 to 4). Weapons 1 and
	/// 4 share the same arm objects.
	/// </summary>
	private int numero_arma_activa;
	private bool cayendo;
	private bool bajar_plataforma;

	/// <summary>
	/// Set when jumping from the ground and cleared by the one extra jump allowed in the air.
	/// </summary>
	private bool doble_salto_permitido;
	
	/// <summary>
	/// Within this class it is written only by the "Muerto" branch of CambiarEstado, and only to
	/// true.
	/// </summary>
	private bool esta_muerto;
	public bool GetEstaMuerto ()
	{
		return esta_muerto;
	}
	public bool GetBajarPlataforma ()
	{
		return bajar_plataforma;
	}

	/// <summary>
	/// Downward acceleration in units per second squared. Each frame, direccion.y drops by 20 *
	/// deltaTime, so a jump at speed v rises for v / 20 seconds; for example, v = 10 peaks after
	/// 0.5 s.
	/// </summary>
	private float gravity = 20.0f;
	private CharacterController controller;
	/// <summary>
	/// Velocity carried across frames. y accumulates gravity and jump impulses, x is recomputed
	/// every frame from input, and z is forced to 0 so the body stays on its plane.
	/// </summary>
	private Vector3 direccion;
	private Quaternion rotacion;

	/// <summary>
	/// Alternative body objects. CambiarEstado keeps exactly one of the four active.
	/// </summary>
	public GameObject ninja_saltando;
	public GameObject ninja_corriendo;
	public GameObject ninja_parado;
	public GameObject ninja_muerto;

	
	/// <summary>
	/// -1 means there is nothing to pick up. Any other value is passed to CambiarArma and also used
	/// as an index into array_items, so it must be a valid weapon number and array index.
	/// </summary>
	private int item_activo = -1;
	
	public void SetItemActivo (int i)
	{
		item_activo = i;
	}



	public GameObject[] array_items;





	public GameObject sablazo;

	public GameObject brazos_espada_enfundada;




	public GameObject brazos_espada_sablazo;

	public GameObject brazos_lanzar_shuriken;

	public GameObject brazos_lanza;

	public GameObject[] array_brazos_lanza_ataque_0;




	public GameObject brazos_lanza_ataque_1;
	
	
	private int indice_brazos_lanza_ataque_activa;

	public GameObject lanza;

	public GameObject brazos_baculo;

	public GameObject[] array_brazos_baculo_ataque_0;




	public GameObject brazos_baculo_ataque_1;
	
	
	private int indice_brazos_baculo_ataque_activa;

	public GameObject baculo;

	private int tipo_de_ataque = -1;
	
	private GameObject gui_recoger_arma;
	
	/// <summary>
	/// Supplies the projectiles that Atacar spawns for weapons 1 and 4.
	/// </summary>
	private PoolManager script_pool_manager;

	private AudioSource sound_espadazo;
	private AudioSource sound_salto;

	/// <summary>
	/// GameObject.Find returns null for a missing name, so if any of these objects is absent from
	/// the scene, the GetComponent call throws and the later fields stay unassigned.
	/// </summary>
	void Awake ()
	{
		gui_recoger_arma = GameObject.Find("GUIRecogerArma");
        
        imagen_boton_ATAQUE_1 = (GUITexture)GameObject.Find("ControlATAQUE_1").GetComponent(typeof(GUITexture));
		imagen_boton_ATAQUE_2 = (GUITexture)GameObject.Find("ControlATAQUE_2").GetComponent(typeof(GUITexture));
		imagen_boton_IZQUIERDA = (GUITexture)GameObject.Find("ControlIZQUIERDA").GetComponent(typeof(GUITexture));
		imagen_boton_DERECHA = (GUITexture)GameObject.Find("ControlDERECHA").GetComponent(typeof(GUITexture));
		imagen_boton_SALTO = (GUITexture)GameObject.Find("ControlSALTO").GetComponent(typeof(GUITexture));
		imagen_boton_RECOGER = (GUITexture)GameObject.Find("ControlRECOGER").GetComponent(typeof(GUITexture));
	}
	
	/// <summary>
	/// CambiarArma(0) runs here, not in Awake. It only needs the inspector-assigned arm objects,
	/// while the sound, controller and pool references are fetched afterwards.
	/// </summary>
	void Start ()
	{
		numero_arma_activa = 0;
		CambiarArma(numero_arma_activa);

		sound_espadazo = (AudioSource)GameObject.Find("SonidoEspadazoPlayer").GetComponent(typeof(AudioSource));
		sound_salto = (AudioSource)GameObject.Find("SonidoSalto").GetComponent(typeof(AudioSource));

		controller = (CharacterController)GetComponent(typeof(CharacterController));

		script_pool_manager = (PoolManager)GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
	}
	
	/// <summary>
	/// While alive, a touch screen drives the ninja through ControlTouch and any other device
	/// through ControlPC. While dead, input is ignored and only gravity moves the body; x and z are
	/// zeroed so the corpse falls straight down. The death pose is re-applied every frame.
	/// </summary>
	void Update ()
	{
		if (!esta_muerto)
		{
			if (Input.touchSupported)
				ControlTouch();
			else
				ControlPC();
		}
		else
		{
			direccion.y -= gravity * Time.deltaTime;
			direccion.z = 0;
			direccion.x = 0;
			controller.Move( direccion * Time.deltaTime );
			CambiarEstado("Muerto");
		}
	}
	
	/// <summary>
	/// Shows only the body object that matches the given state string. A string that matches no
	/// branch changes nothing.
	/// </summary>
	public void CambiarEstado (string estado)
	{
		if (estado == "Corriendo")
		{
			ninja_corriendo.SetActive(true);
			ninja_parado.SetActive(false);
			ninja_saltando.SetActive(false);
			ninja_muerto.SetActive(false);
		}
		else if (estado == "Parado")
		{
			ninja_corriendo.SetActive(false);
			ninja_parado.SetActive(true);
			ninja_saltando.SetActive(false);
			ninja_muerto.SetActive(false);
		}
		else if (estado == "Saltando")
		{
			ninja_corriendo.SetActive(false);
			ninja_saltando.SetActive(true);
			ninja_parado.SetActive(false);
			ninja_muerto.SetActive(false);
		}
		else if (estado == "Muerto")
		{
			// Death also hides every arm object and sets esta_muerto, which makes Update stop
			// reading input. Because Update re-applies this every frame, objects switched on by a
			// still-pending coroutine are hidden again.
			ninja_corriendo.SetActive(false);
			ninja_saltando.SetActive(false);
			ninja_parado.SetActive(false);
			ninja_muerto.SetActive(true);
			
			brazos_espada_enfundada.SetActive(false);
			brazos_espada_sablazo.SetActive(false);
			sablazo.SetActive(false);
			brazos_lanzar_shuriken.SetActive(false);
			brazos_lanza.SetActive(false);
			array_brazos_lanza_ataque_0[0].SetActive(false);
			array_brazos_lanza_ataque_0[1].SetActive(false);
			array_brazos_lanza_ataque_0[2].SetActive(false);
			brazos_lanza_ataque_1.SetActive(false);
			brazos_baculo.SetActive(false);
			array_brazos_baculo_ataque_0[0].SetActive(false);
			array_brazos_baculo_ataque_0[1].SetActive(false);
			array_brazos_baculo_ataque_0[2].SetActive(false);
			brazos_baculo_ataque_1.SetActive(false);

			esta_muerto = true;
		}
	}
	
	/// <summary>
	/// Called on frames with no new attack. It lowers the alpha of the current weapon's attack arms
	/// by rate * deltaTime, and once alpha is no longer positive it deactivates them. At 60 fps a
	/// rate of 3 removes 0.05 per frame, so the fade lasts about 0.33 s; a rate of 7 lasts about
	/// 0.14 s.
	/// </summary>
	public void DesactivarBrazosArmaAtaqueProgresivamente ()
	{
		if (numero_arma_activa == 0)
		{
			// Only sablazo's alpha decides when the fade ends. brazos_espada_sablazo fades faster
			// (rate 5) and can go below zero before both are deactivated together.
			if (sablazo.gameObject.renderer.material.color.a > 0)
			{
				Color color = sablazo.gameObject.renderer.material.color;
				color.a -= Time.deltaTime*3;
				sablazo.gameObject.renderer.material.color = color;
				
				color = brazos_espada_sablazo.gameObject.renderer.material.color;
				color.a -= Time.deltaTime*5;
				brazos_espada_sablazo.gameObject.renderer.material.color = color;
			}
			else
			{
				sablazo.SetActive(false);
				brazos_espada_sablazo.SetActive(false);
			}
		}
		else if (numero_arma_activa == 1 || numero_arma_activa == 4)
		{
			// Weapons 1 and 4 share brazos_lanzar_shuriken, so they also share this fade.
			if (brazos_lanzar_shuriken.gameObject.renderer.material.color.a > 0)
			{
				Color color = brazos_lanzar_shuriken.gameObject.renderer.material.color;
				color.a -= Time.deltaTime*3;
				brazos_lanzar_shuriken.gameObject.renderer.material.color = color;
			}
			else
			{
				brazos_lanzar_shuriken.SetActive(false);
			}
		}
		else if (numero_arma_activa == 2)
		{
			// tipo_de_ataque is -1 until the first attack, and in that case neither branch runs.
			// Each branch also deactivates the other attack type's arms outright.
			if (tipo_de_ataque == 0)
			{
				brazos_lanza_ataque_1.SetActive(false);

				// Atacar sets all three variants to alpha 1 together, so index 0's alpha stands
				// for the whole set, even though only one variant is active.
				if (array_brazos_lanza_ataque_0[0].gameObject.renderer.material.color.a > 0)
				{
					Color color = array_brazos_lanza_ataque_0[0].gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					array_brazos_lanza_ataque_0[0].gameObject.renderer.material.color = color;

					color = array_brazos_lanza_ataque_0[1].gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					array_brazos_lanza_ataque_0[1].gameObject.renderer.material.color = color;

					color = array_brazos_lanza_ataque_0[2].gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					array_brazos_lanza_ataque_0[2].gameObject.renderer.material.color = color;
				}
				else
				{
					array_brazos_lanza_ataque_0[0].SetActive(false);
					array_brazos_lanza_ataque_0[1].SetActive(false);
					array_brazos_lanza_ataque_0[2].SetActive(false);
				}
			}
			else if (tipo_de_ataque == 1)
			{
				array_brazos_lanza_ataque_0[0].SetActive(false);
				array_brazos_lanza_ataque_0[1].SetActive(false);
				array_brazos_lanza_ataque_0[2].SetActive(false);

				if (brazos_lanza_ataque_1.gameObject.renderer.material.color.a > 0)
				{
					Color color = brazos_lanza_ataque_1.gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					brazos_lanza_ataque_1.gameObject.renderer.material.color = color;
				}
				else
				{
					brazos_lanza_ataque_1.SetActive(false);
				}
			}

		}
		else if (numero_arma_activa == 3)
		{
			if (tipo_de_ataque == 0)
			{
				brazos_baculo_ataque_1.SetActive(false);
				if (array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color.a > 0)
				{
					Color color = array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color = color;

					color = array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color = color;

					color = array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color = color;
				}
				else
				{
					array_brazos_baculo_ataque_0[0].SetActive(false);
					array_brazos_baculo_ataque_0[1].SetActive(false);
					array_brazos_baculo_ataque_0[2].SetActive(false);
				}
			}
			else if (tipo_de_ataque == 1)
			{
				array_brazos_baculo_ataque_0[0].SetActive(false);
				array_brazos_baculo_ataque_0[1].SetActive(false);
				array_brazos_baculo_ataque_0[2].SetActive(false);

				if (brazos_baculo_ataque_1.gameObject.renderer.material.color.a > 0)
				{
					Color color = brazos_baculo_ataque_1.gameObject.renderer.material.color;
					color.a -= Time.deltaTime*7;
					brazos_baculo_ataque_1.gameObject.renderer.material.color = color;
				}
				else
				{
					brazos_baculo_ataque_1.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// These three coroutines bring back the idle arms after the attack animation time.
	/// CambiarArma's StopAllCoroutines cancels them when the weapon changes.
	/// </summary>
	IEnumerator ActivarBrazosEspadaEnfundada (float t)
	{
		yield return new WaitForSeconds(t);
		brazos_espada_enfundada.SetActive(true);
	}

	IEnumerator ActivarBrazosLanza (float t)
	{
		yield return new WaitForSeconds(t);
		brazos_lanza.SetActive(true);
	}

	IEnumerator ActivarBrazosBaculo (float t)
	{
		yield return new WaitForSeconds(t);
		brazos_baculo.SetActive(true);
	}
	
	/// <summary>
	/// Plays the attack for the current numero_arma_activa and tipo_de_ataque. Alpha is reset to 1
	/// before activation, so a fade left unfinished by the previous attack cannot leave the new one
	/// partly transparent.
	/// </summary>
	public void Atacar ()
	{
		if (numero_arma_activa == 0)
		{
			sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
			
			Color color = sablazo.gameObject.renderer.material.color;
			color.a = 1.0f;
			sablazo.gameObject.renderer.material.color = color;
			
			color = brazos_espada_sablazo.gameObject.renderer.material.color;
			color.a = 1.0f;
			brazos_espada_sablazo.gameObject.renderer.material.color = color;
			
			
			sablazo.SetActive(true);
			brazos_espada_sablazo.SetActive(true);

			((Arma)(brazos_espada_sablazo.GetComponent(typeof(Arma)))).ActivarArma();
			// ActivarArma is paired with DesactivarArma scheduled 0.1 s later. That coroutine runs
			// under this component, so StopAllCoroutines here also cancels it.
			StartCoroutine(((Arma)(brazos_espada_sablazo.GetComponent(typeof(Arma)))).DesactivarArma(0.1f));
			
			// The idle arms are hidden while the attack arms show and come back after 0.3 s, which
			// is independent of the alpha fade.
			brazos_espada_enfundada.SetActive(false);
			StartCoroutine(ActivarBrazosEspadaEnfundada(0.3f));
		}
		else if (numero_arma_activa == 1)
		{
			// Spawns the projectile from the pool, using this object as the origin. Weapon 4 does
			// the same with ActivarKunai.
			script_pool_manager.ActivarShuriken(gameObject);

			sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
			
			Color color = brazos_lanzar_shuriken.gameObject.renderer.material.color;
			color.a = 1.0f;
			brazos_lanzar_shuriken.gameObject.renderer.material.color = color;

			brazos_lanzar_shuriken.SetActive(true);
			
			
			brazos_espada_enfundada.SetActive(false);
			StartCoroutine(ActivarBrazosEspadaEnfundada(0.2f));
		}
		else if (numero_arma_activa == 2)
		{
			if (tipo_de_ataque == 0)
			{
				sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
				
				Color color = array_brazos_lanza_ataque_0[0].gameObject.renderer.material.color;
				color.a = 1.0f;
				array_brazos_lanza_ataque_0[0].gameObject.renderer.material.color = color;
				
				color = array_brazos_lanza_ataque_0[1].gameObject.renderer.material.color;
				color.a = 1.0f;
				array_brazos_lanza_ataque_0[1].gameObject.renderer.material.color = color;

				color = array_brazos_lanza_ataque_0[2].gameObject.renderer.material.color;
				color.a = 1.0f;
				array_brazos_lanza_ataque_0[2].gameObject.renderer.material.color = color;

				// The integer Random.Range excludes its upper bound, so this picks variant 0, 1 or
				// 2. The array must hold at least three entries.
				indice_brazos_lanza_ataque_activa = Random.Range(0, 3);
				array_brazos_lanza_ataque_0[indice_brazos_lanza_ataque_activa].SetActive(true);

				((Arma)(array_brazos_lanza_ataque_0[indice_brazos_lanza_ataque_activa].GetComponent(typeof(Arma)))).ActivarArma();
				StartCoroutine(((Arma)(array_brazos_lanza_ataque_0[indice_brazos_lanza_ataque_activa].GetComponent(typeof(Arma)))).DesactivarArma(0.1f));

				brazos_lanza.SetActive(false);
				StartCoroutine(ActivarBrazosLanza(0.2f));
			}
			else if (tipo_de_ataque == 1)
			{
				sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
				
				Color color = brazos_lanza_ataque_1.gameObject.renderer.material.color;
				color.a = 1.0f;
				brazos_lanza_ataque_1.gameObject.renderer.material.color = color;
				

				brazos_lanza_ataque_1.SetActive(true);
				
				
				brazos_lanza.SetActive(false);
				StartCoroutine(ActivarBrazosLanza(0.3f));
			}
		}
		else if (numero_arma_activa == 3)
		{
			if (tipo_de_ataque == 0)
			{
				sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
				
				Color color = array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color;
				color.a = 1.0f;
				array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color = color;
				
				color = array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color;
				color.a = 1.0f;
				array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color = color;

				color = array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color;
				color.a = 1.0f;
				array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color = color;
				
				indice_brazos_baculo_ataque_activa = Random.Range(0, 3);
				array_brazos_baculo_ataque_0[indice_brazos_baculo_ataque_activa].SetActive(true);

				((Arma)(array_brazos_baculo_ataque_0[indice_brazos_baculo_ataque_activa].GetComponent(typeof(Arma)))).ActivarArma();
				StartCoroutine(((Arma)(array_brazos_baculo_ataque_0[indice_brazos_baculo_ataque_activa].GetComponent(typeof(Arma)))).DesactivarArma(0.1f));

				brazos_baculo.SetActive(false);
				StartCoroutine(ActivarBrazosBaculo(0.2f));
			}
			else if (tipo_de_ataque == 1)
			{
				sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
				
				Color color = brazos_baculo_ataque_1.gameObject.renderer.material.color;
				color.a = 1.0f;
				brazos_baculo_ataque_1.gameObject.renderer.material.color = color;
				
				
				brazos_baculo_ataque_1.SetActive(true);
				
				
				brazos_baculo.SetActive(false);
				StartCoroutine(ActivarBrazosBaculo(0.3f));
			}
		}
		else if (numero_arma_activa == 4)
		{
			script_pool_manager.ActivarKunai(gameObject);
			
			sound_espadazo.PlayOneShot(sound_espadazo.clip, 1);
			
			Color color = brazos_lanzar_shuriken.gameObject.renderer.material.color;
			color.a = 1.0f;
			brazos_lanzar_shuriken.gameObject.renderer.material.color = color;
			
			brazos_lanzar_shuriken.SetActive(true);
			
			
			brazos_espada_enfundada.SetActive(false);
			StartCoroutine(ActivarBrazosEspadaEnfundada(0.2f));
		}
	}
	
	/// <summary>
	/// Records the weapon and sets every arm object to that weapon's idle look. A number other than
	/// 0 to 4 is stored but toggles nothing, and Atacar then does nothing for it.
	/// </summary>
	public void CambiarArma (int num)
	{
		numero_arma_activa = num;

		// This cancels every coroutine started on this component, including pending idle-arm
		// restores and weapon deactivations, so an old weapon's arms cannot reappear after the
		// switch.
		StopAllCoroutines();

		if (num == 0)
		{
			brazos_baculo.SetActive(false);
			array_brazos_baculo_ataque_0[0].SetActive(false);
			array_brazos_baculo_ataque_0[1].SetActive(false);
			array_brazos_baculo_ataque_0[2].SetActive(false);
			brazos_baculo_ataque_1.SetActive(false);

			brazos_lanza.SetActive(false);
			array_brazos_lanza_ataque_0[0].SetActive(false);
			array_brazos_lanza_ataque_0[1].SetActive(false);
			array_brazos_lanza_ataque_0[2].SetActive(false);
			brazos_lanza_ataque_1.SetActive(false);

			brazos_espada_enfundada.SetActive(true);
			brazos_espada_sablazo.SetActive(false);
			sablazo.SetActive(false);

			brazos_lanzar_shuriken.SetActive(false);
		}
		else if (num == 1 || num == 4)
		{
			// Same idle look as weapon 0, since weapons 1 and 4 show brazos_espada_enfundada as
			// their idle arms.
			brazos_baculo.SetActive(false);
			array_brazos_baculo_ataque_0[0].SetActive(false);
			array_brazos_baculo_ataque_0[1].SetActive(false);
			array_brazos_baculo_ataque_0[2].SetActive(false);
			brazos_baculo_ataque_1.SetActive(false);

			brazos_lanza.SetActive(false);
			array_brazos_lanza_ataque_0[0].SetActive(false);
			array_brazos_lanza_ataque_0[1].SetActive(false);
			array_brazos_lanza_ataque_0[2].SetActive(false);
			brazos_lanza_ataque_1.SetActive(false);
			
			brazos_espada_enfundada.SetActive(true);
			brazos_espada_sablazo.SetActive(false);
			sablazo.SetActive(false);
			
			brazos_lanzar_shuriken.SetActive(false);
		}
		else if (num == 2)
		{
			brazos_baculo.SetActive(false);
			array_brazos_baculo_ataque_0[0].SetActive(false);
			array_brazos_baculo_ataque_0[1].SetActive(false);
			array_brazos_baculo_ataque_0[2].SetActive(false);
			brazos_baculo_ataque_1.SetActive(false);

			brazos_lanza.SetActive(true);
			array_brazos_lanza_ataque_0[0].SetActive(false);
			array_brazos_lanza_ataque_0[1].SetActive(false);
			array_brazos_lanza_ataque_0[2].SetActive(false);
			brazos_lanza_ataque_1.SetActive(false);
			
			brazos_espada_enfundada.SetActive(false);
			brazos_espada_sablazo.SetActive(false);
			sablazo.SetActive(false);
			
			brazos_lanzar_shuriken.SetActive(false);
		}
		else if (num == 3)
		{
			brazos_baculo.SetActive(true);
			array_brazos_baculo_ataque_0[0].SetActive(false);
			array_brazos_baculo_ataque_0[1].SetActive(false);
			array_brazos_baculo_ataque_0[2].SetActive(false);
			brazos_baculo_ataque_1.SetActive(false);

			brazos_lanza.SetActive(false);
			array_brazos_lanza_ataque_0[0].SetActive(false);
			array_brazos_lanza_ataque_0[1].SetActive(false);
			array_brazos_lanza_ataque_0[2].SetActive(false);
			brazos_lanza_ataque_1.SetActive(false);
			
			brazos_espada_enfundada.SetActive(false);
			brazos_espada_sablazo.SetActive(false);
			sablazo.SetActive(false);
			
			brazos_lanzar_shuriken.SetActive(false);
		}
	}
	
	/// <summary>
	/// Keyboard and mouse path. It sets the state and vertical velocity, handles attacks, facing
	/// and pickup, and only then moves the controller once with the combined velocity.
	/// </summary>
	public void ControlPC ()
	{
		if (controller.isGrounded)
		{
			// Clearing y while grounded stops gravity from building up. The gravity step below
			// still pushes slightly downward each frame, which keeps the controller touching the
			// ground.
			direccion.y = 0;
			if (Mathf.Abs(Input.GetAxis("Horizontal")) > 0)
				CambiarEstado("Corriendo");
			else
				CambiarEstado("Parado");

			if (Input.GetButtonDown("Jump"))
			{
				// A jump from the ground enables one further jump in the air.
				doble_salto_permitido = true;
				direccion.y = velocidad_salto;

				sound_salto.PlayOneShot(sound_salto.clip, 1);
				CambiarEstado("Saltando");
			}
		}
		else if (!controller.isGrounded)
		{
			// A mid-air jump replaces the current vertical speed rather than adding to it, so a
			// falling body gets the full velocidad_salto upward.
			if (Input.GetButtonDown("Jump") && doble_salto_permitido)
			{
				doble_salto_permitido = false;
				direccion.y = velocidad_salto;

				sound_salto.PlayOneShot(sound_salto.clip, 1);
			}
		}
	
		// The left button takes priority over the right on the same frame. The fade runs only on
		// frames with no click.
		if (Input.GetMouseButtonDown(0))
		{
			tipo_de_ataque = 0;
			Atacar();
		}
		else if (Input.GetMouseButtonDown(1))
		{
			tipo_de_ataque = 1;
			Atacar();
		}
		else
		{
			DesactivarBrazosArmaAtaqueProgresivamente();
		}
		
		// A y rotation of 0 faces one way and 180 faces the other. A zero axis keeps the last
		// facing.
		if (Input.GetAxis("Horizontal") > 0)
			transform.eulerAngles = new Vector3(0, 0, 0);
		else if (Input.GetAxis("Horizontal") < 0)
			transform.eulerAngles = new Vector3(0, 180, 0);
		
		
		// CambiarArma must read item_activo before it is reset to -1. The picked item's
		// Autodesactivar component is told to Desactivar and the pickup prompt is hidden.
		if (Input.GetKeyDown(KeyCode.E) && item_activo != -1)
		{
			CambiarArma(item_activo);
			((Autodesactivar)(array_items[item_activo].GetComponent(typeof(Autodesactivar)))).Desactivar();
			item_activo = -1;
			gui_recoger_arma.SetActive(false);
		}
		
		direccion.x = Input.GetAxis ("Horizontal")*velocidad;
		direccion.y -= gravity * Time.deltaTime;
		direccion.z = 0;
		controller.Move( direccion * Time.deltaTime );
	}
	
	/// <summary>
	/// Touch path. Each touch is hit-tested against every button texture, so several fingers can
	/// move, jump and attack in the same frame. Only the Began phase triggers jump, attack and
	/// pickup, so holding a finger does not repeat them.
	/// </summary>
	public void ControlTouch ()
	{
		// While a touch jump is in progress, eje_x keeps its last value after the fingers lift, so
		// horizontal speed carries through the jump.
		if (Input.touchCount==0 && !boton_SALTO_pulsado)
		{
			CambiarEstado("Parado");
			eje_x = 0;
		}
		
		boton_ATAQUE_1_pulsado = false;
		boton_ATAQUE_2_pulsado = false;
		
		if (controller.isGrounded)
		{
			// Landing ends the touch jump, so the next frame with no touches can zero eje_x and
			// show the idle state.
			boton_SALTO_pulsado = false;
			direccion.y = 0;
			
			int c = 0;
	    	while (c < Input.touchCount)
	    	{
		    	// Right is tested before left, so a touch over both counts as right. A later touch
		    	// in the loop can override an earlier one's direction and state.
		    	if (imagen_boton_DERECHA.HitTest(Input.GetTouch(c).position))
		    	{
					CambiarEstado("Corriendo");
					transform.eulerAngles = new Vector3(0, 0, 0);
					eje_x = 1;

					boton_DERECHA_pulsado = true;
		    	}
		    	else if (imagen_boton_IZQUIERDA.HitTest(Input.GetTouch(c).position))
		    	{
					CambiarEstado("Corriendo");
					transform.eulerAngles = new Vector3(0, 180, 0);
					eje_x = -1;

					boton_IZQUIERDA_pulsado = true;
		    	}
		    	
		    	if (imagen_boton_SALTO.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
						doble_salto_permitido = true;
						
						eje_y = velocidad_salto;
						direccion.y = eje_y;
		    			
						sound_salto.PlayOneShot(sound_salto.clip, 1);
						CambiarEstado("Saltando");

						boton_SALTO_pulsado = true;
		    		}
		    	}
		    	
		    	// Set per touch so that a single touch over both attack textures fires only attack
		    	// 0.
		    	bool ataque_realizado = false;
		    	if (imagen_boton_ATAQUE_1.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
		    			tipo_de_ataque = 0;

						boton_ATAQUE_1_pulsado = true;
		    			Atacar();
		    			ataque_realizado = true;
		    		}
		    	}
		    	
 		    	if (!ataque_realizado && imagen_boton_ATAQUE_2.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
		    			tipo_de_ataque = 1;

						boton_ATAQUE_2_pulsado = true;
		    			Atacar();
		    		}
		    	}

		    	// Pickup follows the same sequence as the E key in ControlPC.
		    	if (imagen_boton_RECOGER.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
						if (item_activo != -1)
						{
							CambiarArma(item_activo);
							((Autodesactivar)(array_items[item_activo].GetComponent(typeof(Autodesactivar)))).Desactivar();
							item_activo = -1;
							gui_recoger_arma.SetActive(false);
						}
		    		}
		    	}
		    	c++;
			}
			
		}
		else if (!controller.isGrounded)
		{
			// The airborne loop matches the grounded one, except that moving does not switch to
			// the running state and a jump needs doble_salto_permitido.
			int c = 0;
	    	while (c < Input.touchCount)
	    	{
		    	if (imagen_boton_DERECHA.HitTest(Input.GetTouch(c).position))
		    	{
					transform.eulerAngles = new Vector3(0, 0, 0);
					eje_x = 1;

					boton_DERECHA_pulsado = true;
		    	}
		    	else if (imagen_boton_IZQUIERDA.HitTest(Input.GetTouch(c).position))
		    	{
					transform.eulerAngles = new Vector3(0, 180, 0);
					eje_x = -1;

					boton_IZQUIERDA_pulsado = true;
		    	}
		    	
		    	if (imagen_boton_SALTO.HitTest(Input.GetTouch(c).position) && doble_salto_permitido)
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
						doble_salto_permitido = false;
						
						eje_y = velocidad_salto;
						direccion.y = eje_y;
		    			
						sound_salto.PlayOneShot(sound_salto.clip, 1);
						CambiarEstado("Saltando");

						boton_SALTO_pulsado = true;
		    		}
		    	}

		    	bool ataque_realizado = false;
		    	if (imagen_boton_ATAQUE_1.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
		    			tipo_de_ataque = 0;

						boton_ATAQUE_1_pulsado = true;
		    			Atacar();
		    			ataque_realizado = true;
		    		}
		    	}
		    	
 		    	if (!ataque_realizado && imagen_boton_ATAQUE_2.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
		    			tipo_de_ataque = 1;

						boton_ATAQUE_2_pulsado = true;
		    			Atacar();
		    			ataque_realizado = true;
		    		}
		    	}
		    	
				// Here the fade also runs once for each touch that fired no attack, so several
				// touches speed it up on that frame.
				if (!ataque_realizado)
					DesactivarBrazosArmaAtaqueProgresivamente();

		    	if (imagen_boton_RECOGER.HitTest(Input.GetTouch(c).position))
		    	{
		    		if (Input.GetTouch(c).phase == TouchPhase.Began)
		    		{
						if (item_activo != -1)
						{
							CambiarArma(item_activo);
							((Autodesactivar)(array_items[item_activo].GetComponent(typeof(Autodesactivar)))).Desactivar();
							item_activo = -1;
							gui_recoger_arma.SetActive(false);
						}
		    		}
		    	}
		    	c++;
			}
			
		}
		
		// The fade runs every frame where no attack button fired, so a new attack stays fully
		// opaque for this frame.
		if (!boton_ATAQUE_1_pulsado && !boton_ATAQUE_2_pulsado)
		{
			DesactivarBrazosArmaAtaqueProgresivamente();
		}
		
		// eje_x is the only horizontal input on touch devices, giving a speed of -velocidad, 0 or
		// +velocidad.
		direccion.x = eje_x * velocidad;
		direccion.y -= gravity * Time.deltaTime;
		direccion.z = 0;
		controller.Move( direccion * Time.deltaTime );
	}
}
