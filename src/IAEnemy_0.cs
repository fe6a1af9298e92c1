/*
 * Moves a simple enemy along x in the direction given by sentido and makes it jump at random
 * intervals. CambiarEstado swaps the walk and jump models, and callers set the speed, side, floor
 * and activation point through the setters.
 */
using UnityEngine;

public class IAEnemy_0 : MonoBehaviour {
	
	public float velocidad;
	public float velocidad_salto;
	private float gravity = 12;
	private CharacterController controller;
	private Vector3 direccion;
	private Quaternion rotacion;
	
	private int sentido;
	private int piso;
	private int punto_activacion;
	
	private float tiempo_salto;
	private float retardo_salto;
	
	public GameObject ninja_saltando;
	public GameObject ninja_corriendo;
	
	private GameObject Player;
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
		
		Player = GameObject.FindGameObjectWithTag("Player");

		controller = (CharacterController) GetComponent(typeof(CharacterController));
	}
	
	public virtual void Update (){
		
		if (controller.isGrounded){
			CambiarEstado("Corriendo");
			// Rebuilding direccion on the ground clears the fallen y speed. sentido acts as a
			// sign: for example, -1 with velocidad 4 gives (-4,0,0).
			direccion = Vector3.right * sentido;
			
			direccion *= velocidad;
			
			// tiempo_salto starts at 0, so the first grounded frame jumps. Later jumps wait
			// Random.Range(5,10), an integer from 5 to 9 seconds.
			if (tiempo_salto < Time.time){
				CambiarEstado("Saltando");
				direccion.y = velocidad_salto;
				retardo_salto = Random.Range(5,10);
				tiempo_salto = retardo_salto + Time.time;
			}
		}
		
		// In the air, the x speed from the last grounded frame is kept while gravity of 12 per
		// second squared pulls y down.
		direccion.y -= gravity*Time.deltaTime;
		controller.Move(direccion*Time.deltaTime);
	}
	
	public virtual void CambiarEstado(string estado){
		if (estado == "Corriendo"){
				ninja_corriendo.SetActive(true);
				ninja_saltando.SetActive(false);
		}else if (estado == "Saltando"){
				ninja_corriendo.SetActive(false);
				ninja_saltando.SetActive(true);
		}
	}
}
