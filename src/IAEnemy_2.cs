/*
 * Walks an enemy along x in the direction of sentido while grounded; it has no jump, and when
 * airborne its horizontal speed is dropped so it falls straight down.
 */
using UnityEngine;

public class IAEnemy_2 : MonoBehaviour {
	
	public float velocidad;
	private float gravity = 12;
	private CharacterController controller;
	private Vector3 direccion;
	private Quaternion rotacion;
	
	private int sentido;
	private int piso;
	private int punto_activacion;
	
	private GameObject Player;
	private PoolManager script_pool_manager;
		
	//RECIBIR PARÁMETROS 
	//******************************************************************************
	public virtual void SetVelocidad(int v){
		velocidad = v;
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
	
		if(controller.isGrounded){
			direccion = Vector3.right * sentido;
			direccion *= velocidad;
		}else {
			// Zeroing x and z on each airborne frame leaves only the accumulated gravity in
			// direccion.
			direccion.x = 0;
			direccion.z = 0;
		}
		// On grounded frames y restarts from 0, so this is only a small downward step toward the
		// floor.
		direccion.y -= gravity*Time.deltaTime;
		controller.Move(direccion*Time.deltaTime);
	}
}
