/*
 * Drives a boss with a CharacterController. Each frame it chases the player horizontally, jumps
 * when the player is well above it, swings a sword when close, and applies gravity before moving.
 * The EstablecerDireccion coroutine sets its facing and horizontal speed, and CambiarEstado sets
 * its visible pose by toggling three objects. Atacar shows the sword, and
 * DesactivarBrazosArmaAtaqueProgresivamente fades it out frame by frame. While the player's
 * ControlNinja reports death, the boss stands still.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
		public class IAEnemyBoss_0 : MonoBehaviour
{
	public float velocidad;
	public float velocidad_salto;
	private float gravity = 9.8f;
	private CharacterController controller;
	private Vector3 direccion;
	private bool direccion_derecha = true;
	private bool direccion_izquierda;
	private Quaternion rotacion;
	private int punto_activacion;
	
	//Estado del personaje
	public GameObject ninja_corriendo;
	public GameObject ninja_parado;
	public GameObject ninja_saltando;
	public GameObject sablazo;
	public GameObject postura_funda;
	public GameObject postura_espada_sablazo;
	
	/// <summary>
	/// Holds Corriendo, Saltando or Parado; CambiarEstado sets it and swaps in the matching pose
	/// object.
	/// </summary>
	private string estado_ninja;
	
	/// <summary>
	/// True while an Atacar coroutine is waiting, so no second attack starts during the wind-up.
	/// </summary>
	private bool atacando;
	private bool desactivar_sablazo;
	
	private AudioSource sound_espadazo;
	
	private GameObject player;
	private PoolManager script_pool_manager;
	private ControlNinja script_control_player;
	
	public virtual void  SetVelocidad ( int v  ){ 
		velocidad = v;
	}

	public virtual void  SetVelocidadSalto ( int v  ){ 
		velocidad_salto = v;
	}

	public virtual void  SetPuntoActivacion ( int p  ){ 
		punto_activacion = p;
	}

	public virtual int  GetPuntoActivacion (){ 
		return punto_activacion;
	}
	// Use this for initialization
	public virtual void  Start (){ 
		script_pool_manager = (PoolManager)GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
		
		player = GameObject.FindGameObjectWithTag("Player");
		script_control_player = (ControlNinja)player.GetComponent(typeof(ControlNinja));
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		
		sound_espadazo = (AudioSource)GameObject.Find("SonidoEspadazoPlayer").GetComponent(typeof(AudioSource));
		
		estado_ninja = "Corriendo";
	}
	// Update is called once per frame
	public virtual void  Update (){ 
		if(script_control_player.GetEstaMuerto())
		{
			CambiarEstado("Parado");
		}
		else
		{
			if(controller.isGrounded)
			{
				CambiarEstado("Corriendo");
			
				// CambiarEstado has just set Corriendo, so this branch runs on every grounded
				// frame and starts a new EstablecerDireccion coroutine each time.
				if(estado_ninja == "Corriendo")
				{
					StartCoroutine(EstablecerDireccion(0.5f));						
										
					direccion.z = 0.0f;
					// Normalizing with z cleared also includes the accumulated vertical speed, and
					// the vector is then rescaled to velocidad. For example, (3, -4, 0) with
					// velocidad 5 becomes (0.6, -0.8, 0) and then (3, -4, 0).
					direccion.Normalize();
					direccion *= velocidad;
					
					// Jumps when the player stands more than 3.2 units higher than the boss.
					if(player.transform.position.y - transform.position.y > 3.2f)
						Saltar();
				}
			}
		}
	
		// Within 2 units an attack starts unless one is already winding up; on every other frame
		// the previous swing keeps fading.
		if(Vector3.Distance(transform.position, player.transform.position) < 2.0f && atacando == false)
		{
			StartCoroutine(Atacar(1f));
		}
		else
			DesactivarBrazosArmaAtaqueProgresivamente();
		
		
		
		// Gravity builds up in direccion.y every frame, even while grounded, and Saltar replaces
		// that value with velocidad_salto.
		direccion.y -= gravity * Time.deltaTime;
		
		controller.Move(direccion * Time.deltaTime);
		
	}

	/// <summary>
	/// When the player has crossed to the other side the boss waits t seconds before turning,
	/// giving the player a moment to escape, and then runs at velocidad towards its new side;
	/// otherwise it faces its current heading at once and heads along the raw x offset to the
	/// player.
	/// </summary>
	public virtual IEnumerator EstablecerDireccion ( float t  ){ 
		// Only the x offset counts, so height differences never affect which way the boss turns.
		Vector3 dir = new Vector3(player.transform.position.x, 0f, 0f) - new Vector3(transform.position.x, 0f, 0f);
		Vector3 angulos;
		
		if(dir.x > 0 && direccion_izquierda)
		{
			yield return new WaitForSeconds(t);
			direccion_izquierda = false;
			direccion_derecha = true;
			angulos = transform.localEulerAngles;
			angulos.y = 0;
			transform.localEulerAngles = angulos;
			direccion.x = velocidad;
		}
		else if(dir.x < 0 && direccion_derecha)
		{
			yield return new WaitForSeconds(t);
			direccion_izquierda = true;
			direccion_derecha = false;
			angulos = transform.localEulerAngles;
			angulos.y = 180;
			transform.localEulerAngles = angulos;
			direccion.x = -velocidad;
		}
		else
		{
			// With no turn pending, the facing follows the sign of the current horizontal speed,
			// and zero counts as left.
			if(direccion.x > 0)
			{
				angulos = transform.localEulerAngles;
				angulos.y = 0;
				transform.localEulerAngles = angulos;
				direccion_izquierda = false;
				direccion_derecha = true;
			}
			else
			{
				angulos = transform.localEulerAngles;
				angulos.y = 180;
				transform.localEulerAngles = angulos;
				direccion_izquierda = true;
				direccion_derecha = false;				
			}
			direccion = new Vector3(player.transform.position.x, 0f, 0f) - new Vector3(transform.position.x, 0f, 0f);
		}
	}

	public virtual void  CambiarEstado ( string estado  ){ 
		estado_ninja = estado;
		if(estado == "Corriendo")
		{
			ninja_corriendo.SetActive(true);
			ninja_saltando.SetActive(false);
			ninja_parado.SetActive(false);
		}
		else if (estado == "Saltando")
		{
			ninja_corriendo.SetActive(false);
			ninja_saltando.SetActive(true);
			ninja_parado.SetActive(false);
		}
		else if (estado == "Parado")
		{
			ninja_corriendo.SetActive(false);
			ninja_saltando.SetActive(false);
			ninja_parado.SetActive(true);
			// Clearing x stops the horizontal chase while standing; Update still applies gravity.
			direccion.x = 0;
		}		
	}

	public virtual void  Saltar (){ 
		CambiarEstado("Saltando");
		direccion.y = velocidad_salto;
	}

	public virtual IEnumerator Atacar ( float t  ){ 
		atacando = true;
		yield return new WaitForSeconds(t);

		
		sound_espadazo.PlayOneShot(sound_espadazo.clip, 1.0f);
		
		// Alpha is reset to 1 on both sword objects so the fade in
		// DesactivarBrazosArmaAtaqueProgresivamente starts from fully opaque.
		Color color_sablazo = sablazo.gameObject.renderer.material.color;
		color_sablazo.a = 1f;
		sablazo.gameObject.renderer.material.color = color_sablazo;
		Color color_postura = postura_espada_sablazo.gameObject.renderer.material.color;
		color_postura.a = 1f;
		postura_espada_sablazo.gameObject.renderer.material.color = color_postura;
		
		sablazo.SetActive(true);
		postura_espada_sablazo.SetActive(true);
		postura_funda.SetActive(false);
		
		StartCoroutine(ActivarFunda(0.3f));
		// Cleared once the swing is shown, so a new Atacar can start on the next frame the player
		// is within range.
		atacando = false;	
	}

	public virtual void  DesactivarBrazosArmaAtaqueProgresivamente (){ 
		if(sablazo.gameObject.renderer.material.color.a > 0.0f)
		{
			var temp_color = sablazo.gameObject.renderer.material.color;
			// The slash fades at 3 alpha per second, about a third of a second from opaque, and
			// the pose fades at 5 per second. Both objects are hidden only once the slash alpha
			// reaches zero.
			temp_color.a = sablazo.gameObject.renderer.material.color.a - Time.deltaTime * 3f;
			sablazo.gameObject.renderer.material.color = temp_color;			
			
			var temp_color_0 = postura_espada_sablazo.gameObject.renderer.material.color;
			temp_color_0.a = postura_espada_sablazo.gameObject.renderer.material.color.a - Time.deltaTime * 5f;
			postura_espada_sablazo.gameObject.renderer.material.color = temp_color_0;			
		}
		else
		{
			sablazo.SetActive(false);
			postura_espada_sablazo.SetActive(false);
			desactivar_sablazo = false;
		}
	}

	public virtual IEnumerator ActivarFunda ( float t  ){ 
		yield return new WaitForSeconds(t);
		postura_funda.SetActive(true);
	}
	public virtual void Main (){}
}
