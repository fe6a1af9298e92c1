/*
 * Drives a boss enemy that chases the player along x on a CharacterController, jumps when the
 * player is well above it, and alternates between an attack phase and a fade-out phase on a shared
 * timer. Update checks the player's death flag, steers through EstablecerDireccion, and moves with
 * accumulated gravity each frame. tiempo_ataque counts up to duracion_estado_ataque. Below that
 * limit Atacar runs repeatedly; at or above it the weapon objects fade, and RestaurarEstadoAtaque
 * zeroes the timer after a further wait and draws the next attack type. CambiarEstado toggles the
 * walk, jump and idle models so that one of the three is shown.
 */
using UnityEngine;
using System.Collections;

public class IAEnemyBoss_1 : MonoBehaviour {
	
	public float velocidad;
	public float velocidad_salto;
	private float gravity = 9.8f;
	private CharacterController controller;
	private Vector3 direccion;
	/// <summary>
	/// Facing flags, starting as facing right. EstablecerDireccion turns after its delay only when
	/// the player is on the side opposite these flags.
	/// </summary>
	private bool direccion_derecha = true;
	private bool direccion_izquierda;
	private Quaternion rotacion;
	
	private int punto_activacion;
	
	public GameObject ninja_corriendo;
	public GameObject ninja_parado;
	public GameObject ninja_saltando;
	
	private string estado_ninja;
	
	private bool atacando;
	private bool restaurando_ataque;
	
	public GameObject brazos_baculo;
	public GameObject[] array_brazos_baculo_ataque_0;
	public GameObject brazos_baculo_ataque_1;
	
	/// <summary>
	/// Index, from 0 to 2, of the shuriken arm shown by the last type-0 attack.
	/// </summary>
	private int indice_brazos_baculo_ataque_activa; 
	/// <summary>
	/// 0 selects the shuriken attack and 1 the staff attack. It starts at 0 and is redrawn by
	/// RestaurarEstadoAtaque.
	/// </summary>
	private int tipo_de_ataque;
	private float tiempo_ataque;
	/// <summary>
	/// Seconds of attacking before the fade phase, and also the wait before the timer resets, so
	/// one cycle is about 5 s of attacks followed by 5 s of fading.
	/// </summary>
	private float duracion_estado_ataque = 5;
	
	private AudioSource sound_espadazo;
	
	private GameObject player;
	private PoolManager script_pool_manager;
	
	private ControlNinja script_control_player;
	
	//RECIBIR PARÁMETROS 
	//******************************************************************************
	public virtual void SetVelocidad(int v){
		velocidad = v;
	}
	
	public virtual void SetVelocidadSalto(int v){
		velocidad_salto= v;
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
		
		script_control_player = (ControlNinja)player.GetComponent(typeof(ControlNinja));
		
		controller = (CharacterController) GetComponent(typeof(CharacterController));
		
		sound_espadazo = (AudioSource)GameObject.Find("SonidoEspadazoPlayer").GetComponent(typeof(AudioSource));
		
		estado_ninja = "Corriendo";
	}
	
	public virtual void OnEnable (){
		// Reshows the idle staff arms with no delay whenever the object is enabled.
		StartCoroutine(ActivarBrazosBaculo(0f));
	}
	
	public virtual void Update (){
		
		// While the player is dead, the boss switches to the idle model and its horizontal speed
		// is zeroed; gravity and the attack timer below keep running.
		if(script_control_player.GetEstaMuerto()){
			CambiarEstado("Parado");
		}else{
			if (controller.isGrounded){
				
				// Setting the state here makes the next check always pass while grounded, so the
				// jump model is only seen between leaving the ground and landing.
				CambiarEstado("Corriendo");
				if (estado_ninja == "Corriendo"){
					// A new coroutine starts on every grounded frame. Its immediate branch
					// rewrites direccion before the lines below, while a turn toward the player
					// lands 0.5 s later and is picked up by the next frame's normalization.
					StartCoroutine(EstablecerDireccion(0.5f)); 
					
					direccion.z = 0;
					
					// Normalizing before scaling caps the move at velocidad whatever the distance;
					// for example, a raw (8,0,0) from EstablecerDireccion becomes (velocidad,0,0).
					// The y left over from gravity is part of the vector being normalized.
					direccion.Normalize();
					direccion *= velocidad;
					
					// Cambio de dirección más lento al abandonar el estado atacar
					if (direccion.x <= 0){
						transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
					}else {
						transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 0, transform.localEulerAngles.z);
					}
				
					// Jumps only when the player stands more than 3.2 units higher.
					if (((player.transform.position.y-transform.position.y) > 3.2f)){
				    	Saltar();
				    }	
				}
				
			}
		}
		
		tiempo_ataque += Time.deltaTime; 
		
		// The flag keeps a single reset coroutine pending while the timer stays at or above the
		// limit.
		if (tiempo_ataque >= duracion_estado_ataque ){
			if (!restaurando_ataque){
				restaurando_ataque = true;
				StartCoroutine(RestaurarEstadoAtaque(duracion_estado_ataque));
			}
		} 
		
		//Restaura progresivamente el arma de ataque sólo cuando tiempo de ataque aún no ha sido reestablecido  
		if (tiempo_ataque >= duracion_estado_ataque || atacando){
			// atacando stays set through the 0.2 s wait inside Atacar, so a new attack starts only
			// after the previous one finishes; during those waits the fade also runs.
			DesactivarBrazosArmaAtaqueProgresivamente();
		}else{
			StartCoroutine(Atacar(0.2f));
		}
		
		
		// Gravity keeps accumulating in direccion.y between frames. Move is scaled by deltaTime,
		// so the speeds are per second.
		direccion.y -= gravity*Time.deltaTime;
		controller.Move(direccion*Time.deltaTime);
	}
	
	/// <summary>
	/// Compares x positions only. If the player is on the side opposite the facing flags, it waits
	/// t seconds, then turns and sets x to plus or minus velocidad. Otherwise it sets the facing
	/// from the sign of direccion.x and, without waiting, replaces direccion with the raw x offset
	/// to the player, which Update then normalizes.
	/// </summary>
	public virtual IEnumerator EstablecerDireccion(float t){
		Vector3 dir = new Vector3(player.transform.position.x, 0, 0) - new Vector3(transform.position.x,0,0);
		
		if ((dir.x > 0) && (direccion_izquierda == true) ){
				yield return new WaitForSeconds(t);
				direccion_izquierda = false;
				direccion_derecha = true;
				
				transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 0, transform.localEulerAngles.z);
				direccion.x = velocidad;
				
		}else{
			if((dir.x < 0)&& (direccion_derecha == true)){
				yield return new WaitForSeconds(t);
				direccion_izquierda = true;
				direccion_derecha = false;
				
				transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
				direccion.x = -velocidad;
			}else {
				if (direccion.x > 0){
					transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 0, transform.localEulerAngles.z);
					direccion_izquierda = false;
					direccion_derecha = true;
				}else {
					transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
					direccion_izquierda = true;
					direccion_derecha = false;
				}
				direccion= new Vector3(player.transform.position.x, 0, 0) - new Vector3(transform.position.x,0,0); 
			}
		}
	}
	
	/// <summary>
	/// Stores the state and shows the matching model; any other name only changes estado_ninja.
	/// </summary>
	public virtual void CambiarEstado(string estado){
		estado_ninja = estado;
		if (estado == "Corriendo"){
				ninja_corriendo.SetActive(true);
				ninja_saltando.SetActive(false);
				ninja_parado.SetActive(false);
		}else if (estado == "Saltando"){
				ninja_corriendo.SetActive(false);
				ninja_saltando.SetActive(true);
				ninja_parado.SetActive(false);
		}else if (estado == "Parado"){
				ninja_corriendo.SetActive(false);
				ninja_saltando.SetActive(false);
				ninja_parado.SetActive(true);
				// Only the idle state stops horizontal motion.
				direccion.x = 0;
		}
	}
	
	public virtual void Saltar(){
        CambiarEstado("Saltando");
	 	// Applied after Update's normalization, so the upward speed is velocidad_salto regardless
	 	// of velocidad.
	 	direccion.y = velocidad_salto;
    }
    
	public virtual IEnumerator RestaurarEstadoAtaque(float t){
		yield return new WaitForSeconds(t);
		tiempo_ataque = 0;
		// The integer form of Random.Range excludes the maximum, giving 0 or 1.
		tipo_de_ataque = Random.Range(0,2);
		restaurando_ataque = false;
	}
	
	public virtual IEnumerator Atacar(float t){
		
		// Set before the yield so that Update does not start another attack during the wait.
		atacando = true;
		
		yield return new WaitForSeconds (t);
		
		if (tipo_de_ataque == 0){
			//Atacar con arma de shuriken
			//Ajustar alfa de todos los posibles gameObject de ataque
			
			sound_espadazo.PlayOneShot(sound_espadazo.clip, 1f);
			
			// The alpha of all three shuriken arms is reset to 1 because the fade lowers them
			// together; the array needs at least three elements.
			Color color_ataque = array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color;
			color_ataque.a = 1;
			array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color = color_ataque;
			color_ataque = array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color;
			color_ataque.a = 1;
			array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color = color_ataque;
			color_ataque = array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color;
			color_ataque.a = 1;
			array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color = color_ataque;
			
			//Del array de brazosBaculo_ataque_0 selecciona uno al azar
			indice_brazos_baculo_ataque_activa = Random.Range(0,3);
			
			//No siempre mostrará el mismo
			array_brazos_baculo_ataque_0[indice_brazos_baculo_ataque_activa].SetActive(true);
			
			//Se desactiva el brazo de esgrimir bastón
			brazos_baculo.SetActive(false);
			
			// Brings the idle staff arms back 0.2 s later; the chosen shuriken arm stays active
			// until the fade hides it.
			StartCoroutine(ActivarBrazosBaculo(0.2f));
			
		}else if (tipo_de_ataque == 1){
			
			//Atacar con arma de bastón
			sound_espadazo.PlayOneShot(sound_espadazo.clip, 1f);
			
			Color color_ataque = brazos_baculo_ataque_1.gameObject.renderer.material.color;
			color_ataque.a = 1;
			brazos_baculo_ataque_1.gameObject.renderer.material.color = color_ataque;
			
			brazos_baculo_ataque_1.SetActive(true);
			
			brazos_baculo.SetActive(false);
			
			// Same as type 0, with a 0.3 s delay before the idle arms return.
			StartCoroutine(ActivarBrazosBaculo(0.3f));
		}
		
		// Clearing the flag lets the next Update start another attack while the timer is still
		// under the limit.
		atacando = false;
	}
	
	/// <summary>
	/// Runs every frame of the fade phase. Alpha drops by 7 per second, so from 1 it reaches 0 in
	/// about 0.14 s, after which the objects are deactivated. Each branch also hides the other
	/// attack type's objects.
	/// </summary>
	public virtual void DesactivarBrazosArmaAtaqueProgresivamente(){
		if (tipo_de_ataque == 0){
			//Se desactiva, de manera progresiva, el shuiken ataque 0 utilizado
			brazos_baculo_ataque_1.SetActive(false);
			//Si en algún momento queda alguno visible se volvera a ocultar
			
			if (array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color.a > 0){
			
					// Only element 0's alpha decides whether all three keep fading or are hidden.
					float alpha = array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color.a - (Time.deltaTime * 7);
					
					Color tmp = array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color;
					tmp.a = alpha;
					
					array_brazos_baculo_ataque_0[0].gameObject.renderer.material.color = tmp;
					
					alpha = array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color.a - (Time.deltaTime * 7);
					
					tmp = array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color;
					tmp.a = alpha;
					
					array_brazos_baculo_ataque_0[1].gameObject.renderer.material.color = tmp;
					
					alpha = array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color.a - (Time.deltaTime * 7);
					
					tmp = array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color;
					tmp.a = alpha;
					
					array_brazos_baculo_ataque_0[2].gameObject.renderer.material.color = tmp;
					
				
			}else{
				//Ocultar
				array_brazos_baculo_ataque_0[0].SetActive(false);
				array_brazos_baculo_ataque_0[1].SetActive(false);
				array_brazos_baculo_ataque_0[2].SetActive(false);

			}
			
		}else if (tipo_de_ataque == 1){
			//Se desactiva, de manera progresiva, el ataque con baculo
			
			array_brazos_baculo_ataque_0[0].SetActive(false);
			array_brazos_baculo_ataque_0[1].SetActive(false);
			array_brazos_baculo_ataque_0[2].SetActive(false);
			
			// The staff attack fades at the same 7-per-second rate as the shurikens.
			if (brazos_baculo_ataque_1.gameObject.renderer.material.color.a > 0) {
				float alpha = brazos_baculo_ataque_1.gameObject.renderer.material.color.a - (Time.deltaTime * 7);
				Color tmp = brazos_baculo_ataque_1.gameObject.renderer.material.color;
				tmp.a = alpha;
				brazos_baculo_ataque_1.gameObject.renderer.material.color = tmp;	
			
			}else{
				brazos_baculo_ataque_1.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Delayed reshow of the idle staff arms, shared by OnEnable and both attack types.
	/// </summary>
	public virtual IEnumerator ActivarBrazosBaculo(float t){
		yield return new WaitForSeconds(t);
		
		brazos_baculo.SetActive(true);
	}
}
