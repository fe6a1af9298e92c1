using UnityEngine;

public class GUIFinPartida : MonoBehaviour {
	
	private RaycastHit hit;																// Variable para almacenar información de los raycast en el momento en que se produzcan click en el mouse

	public Camera camara_fin_partida;													// Variable para acceder a la cámara principal de Fin de Partida (Game Over) desde la inspección

	public void Update(){
		
		// The restart check runs only on the frame the left button goes down, not while it is
		// held.
		if(Input.GetMouseButtonDown(0)){												// Al clickar con el botón izquierdo del mouse
			
			Ray ray = camara_fin_partida.ScreenPointToRay(Input.mousePosition);			// Lanzar un rayo 
		
			if( Physics.Raycast(ray, out hit, 1000000f)){								// Comprobar si se ha producido colisión entre el rayo y el objeto
			
				// The button is matched by its GameObject name, so renaming it in the scene stops
				// the restart from working.
				if(hit.collider.gameObject.name=="IniciarPartida"){						// Si lo ha hecho y el objeto es el botón de iniciar partida, se ha seleccionado
					
					// The scene is loaded by name, so "Escena_Juego" must be in the build's scene
					// list.
					Application.LoadLevel("Escena_Juego");								// Se inicia uno nueva partida
					
				}// Fin if
				
			}// Fin if
			
		}// Fin if
		
	}// Fin método Update	
	
	public void Main(){

	}

}// Fin Clase GUIFinPartida
