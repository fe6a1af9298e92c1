/*
 * Moves a sword enemy along x until it comes within 3 units of the player, then stops, attacks
 * once with a fading slash and resumes running. estado_ninja moves from Corriendo to Parado, then
 * to Ataque after 0.5 s through a coroutine. Atacar shows the slash and sets desactivar_sablazo,
 * and Update fades it on grounded frames until it is hidden and CambiarEstado returns to
 * Corriendo. Each return to running overwrites velocidad with velocidad_corriendo, so a value from
 * SetVelocidad lasts only until the first attack.
 */
using UnityEngine;
using System.Collections;

public class IAEnemy_1 : MonoBehaviour {
	
	public float velocidad;
	public float velocidad_salto;
	public float velocidad_corriendo;
	private float gravity = 12;
	private CharacterController controller;
	private Vector3 direccion;
	private Quaternion rotacion;
	
	private int sentido;
	private int piso;
	private int punto_activacion;
	
	public GameObject ninja_corriendo;
	public GameObject ninja_parado;
	public GameObject sablazo;
	public GameObject postura_funda;
	public GameObject postura_espada_sablazo;
	
	private string estado_ninja;
	
	private bool desactivar_sablazo;
	private AudioSource sound_espadazo;
	
	private GameObject player;
	private PoolManager script_pool_manager;
	
	//RECIBIR PARÁMETROS 
	//******************************************************************************
	public virtual void SetVelocidad(int v){
		velocidad = v;
	}
	
	public virtual void SetVelocidadSalto(int v){
		velocidad_salto= v;
	}
	
	public virtual void SetSentido(int s){
		sentido = s;
	}
	
	public virtual int GetSentido(){
		return sentido;
	}
	
	public virtual void SetPiso(int p){
		piso = p;
	}
	
	public virtual int GetPiso(){
		return piso;
	}
	
	public virtual void SetPuntoActivacion(int p){
		punto_activacion = p;
	}
	
	public virtual int GetPuntoActivacion(){
		return punto_activacion;
	}
	
	public virtual void Start () {
		script_pool_manager = (PoolManager)GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
		
		player = GameObject.FindGameObjectWithTag("Player");
		
		controller = (CharacterController) GetComponent(typeof(CharacterController));
		
		sound_espadazo = (AudioSource)GameObject.Find("SonidoEspadazoPlayer").GetComponent(typeof(AudioSource));
		
		// Set directly, so the first run uses velocidad as given, without the override applied by
		// CambiarEstado.
		estado_ninja = "Corriendo";
	}
	
	public virtual void Update (){
	
		if(controller.isGrounded){
			
			if (estado_ninja == "Corriendo"){
				direccion = Vector3.right * sentido;
				direccion *= velocidad;
				
				// If the player is still within range after an attack, the cycle of stopping and
				// attacking starts again.
				if (Vector3.Distance(transform.position, player.transform.position) < 3){
					CambiarEstado("Parado");
				}
			}else
				direccion = Vector3.zero;
			
			// Outside running, direccion is zeroed on each grounded frame, so the enemy stands
			// still; the fade advances only while grounded.
			if (desactivar_sablazo){
				DesactivarBrazosArmaAtaqueProgresivamente();
			}
		}
		
		direccion.y -= gravity*Time.deltaTime;
		controller.Move(direccion*Time.deltaTime);
	}
	
	public virtual void CambiarEstado(string estado){
		estado_ninja = estado;
		if (estado == "Corriendo"){
				ninja_corriendo.SetActive(true);
				ninja_parado.SetActive(false);
				velocidad = velocidad_corriendo;
		}else if (estado == "Parado"){
				ninja_corriendo.SetActive(false);
				ninja_parado.SetActive(true);
				// Zero speed plus the delayed switch to Ataque gives a 0.5 s pause before the
				// strike.
				velocidad = 0;
				//Paramos 0.5 seg y atacamos
				StartCoroutine(CambiarEstado("Ataque", 0.5f));
		}else if (estado == "Ataque"){
				ninja_corriendo.SetActive(false);
				ninja_parado.SetActive(true);
				
				Atacar();
		}
	}
	
	/// <summary>
	/// Delayed version of CambiarEstado: it has the same effects after t seconds, and for Parado it
	/// waits a further 1 s before attacking.
	/// </summary>
	public virtual IEnumerator CambiarEstado(string estado, float t){
		yield return new WaitForSeconds (t);
		
		estado_ninja = estado;
		if (estado == "Corriendo"){
				ninja_corriendo.SetActive(true);
				ninja_parado.SetActive(false);
				velocidad = velocidad_corriendo;
		}else if (estado == "Parado"){
				ninja_corriendo.SetActive(false);
				ninja_parado.SetActive(true);
				velocidad = 0;
				//Paramos 1 seg y atacamos
				yield return new WaitForSeconds(1.0f);
				// With a single argument, this call resolves to the immediate overload.
				CambiarEstado("Ataque");
		}else if (estado == "Ataque"){
				ninja_corriendo.SetActive(false);
				ninja_parado.SetActive(true);
				
				Atacar();
		}
	}
	
	public virtual void Atacar(){
		
			sound_espadazo.PlayOneShot(sound_espadazo.clip, 1f);
				
			// Alpha is reset to 1 so that a slash left faded by a previous attack is fully visible
			// again.
			Color color_ataque = sablazo.gameObject.renderer.material.color;
			color_ataque.a = 1;
			sablazo.gameObject.renderer.material.color = color_ataque;
			color_ataque = postura_espada_sablazo.gameObject.renderer.material.color;
			color_ataque.a = 1;
			postura_espada_sablazo.gameObject.renderer.material.color = color_ataque;
			
			sablazo.SetActive(true);
			postura_espada_sablazo.SetActive(true);
			postura_funda.SetActive(false);
			
			// The sheathed pose returns after 0.3 s, independently of the fade.
			StartCoroutine(ActivarFunda(0.3f));
		
			desactivar_sablazo = true;
	}

	/// <summary>
	/// The slash loses alpha at 3 per second and the sword pose at 5 per second, so from 1 the pose
	/// fades in 0.2 s and the slash in about 0.33 s. The slash's alpha alone decides when both are
	/// hidden and running resumes.
	/// </summary>
	public virtual void DesactivarBrazosArmaAtaqueProgresivamente(){
		
		if (sablazo.gameObject.renderer.material.color.a > 0){
			//ir desactivando progresivamente en ritmo de update
			float alpha = sablazo.gameObject.renderer.material.color.a - (Time.deltaTime * 3);
			Color tmp = sablazo.gameObject.renderer.material.color;
			tmp.a = alpha;
			sablazo.gameObject.renderer.material.color = tmp;
			
			//Por otro lado se desactivara el sablazo cuanto el roll haya desaparecido	
			alpha = postura_espada_sablazo.gameObject.renderer.material.color.a - (Time.deltaTime * 5);
			tmp = postura_espada_sablazo.gameObject.renderer.material.color;
			tmp.a = alpha;
			postura_espada_sablazo.gameObject.renderer.material.color = tmp;

		}else{
			sablazo.SetActive(false);
			postura_espada_sablazo.SetActive(false);
			desactivar_sablazo = false;
			CambiarEstado("Corriendo");
		}
		// Also runs on every fade frame, but movement stays zero until the state is Corriendo
		// again.
		velocidad = velocidad_corriendo;
	}
	
	public virtual IEnumerator ActivarFunda(float t){
		yield return new WaitForSeconds(t);
		postura_funda.SetActive(true);
	}
}
