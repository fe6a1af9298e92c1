using UnityEngine;

public class Autorotacion : MonoBehaviour {

	public float velocidad_rotacion;			// Variable para ajustar la velocidad de la rotación
	
	public bool eje_x;							// Variable establecida por el usuario para indicar la rotación en el eje X 
	public bool eje_y;							// Variable establecida por el usuario para indicar la rotación en el eje Y
	public bool eje_z;							// Variable establecida por el usuario para indicar la rotación en el eje Z

	// Método para ejecutar la rotación en el eje establecido por el usuario
	public void Update(){
		
		// Only one axis turns. X takes priority over Y, and Y over Z.
		if(eje_x){													// Si el eje elegido es el eje x
			
			// Rotate works in degrees, so velocidad_rotacion is degrees per second: 90 gives a
			// quarter turn each second.
			transform.Rotate((Vector3.right * velocidad_rotacion)*Time.deltaTime);					// Rotar
			
		}else if(eje_y){											// Si el eje elegido es el eje y
			
			transform.Rotate((Vector3.up * velocidad_rotacion)*Time.deltaTime);						// Rotar
			
		}else if(eje_z){											// Si el eje elegido es el eje z
			
			transform.Rotate((Vector3.forward * velocidad_rotacion)*Time.deltaTime);				// Rotar
			
		}

	}// Fin método Update

	public void Main(){
		
	}

}// Fin Clase Autorotacion
