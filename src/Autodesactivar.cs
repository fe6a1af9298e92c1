using UnityEngine;

public class Autodesactivar : MonoBehaviour {

	public float tiempo_desactivacion;						// Establecer el tiempo en segundos para que se desactive el objeto
	
	private float tiempo_activo;							// Variable para controlar los segundos en el estado activo
	
	// Este método acumula el tiempo en estado activo y, cuando alcanza el tiempo establecido
	// por el usuario, se ejecuta el método Desactivar
	public void Update(){
		
		// deltaTime follows Time.timeScale, so the countdown stops while the game is paused with a
		// time scale of 0.
		tiempo_activo+=Time.deltaTime;														// Cuenta de tiempo del estado activo

		// A limit of zero or less switches the object off on its first Update.
		if(!(tiempo_activo<tiempo_desactivacion)){											// Si el tiempo se ha cumplido
			
			Desactivar();																	// Se ejecuta el método Desactivar
			
		}
		
	}// Fin método Update
	
	// Método para establecer el estado en desactivado y poner el tiempo a cero 
	public void Desactivar(){
		
		// Resetting before switching off means the next activation counts the full time again.
		tiempo_activo=0;																	// Establecer a 0 el tiempo del estado activo para que se mantenga libre de error en caso de activación 
		
		this.gameObject.SetActive(false);													// Establecer el estado del objeto a desactivado 
		
	}
	
	public void Main(){
		
	}

}// Fin Clase Autodesactivar
