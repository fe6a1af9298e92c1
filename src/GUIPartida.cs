using UnityEngine;

public class GUIPartida : MonoBehaviour {
	
	public GUIText guitext_informacion;			// Variable para almacenar la referencia al Componente GUIText que se muestra a la izquiera de la ventana de juego y que se utiliza de medio de informacion
	
	public GUIText guitext_puntuacion;			// Variable para almacenar la referencia al Componente GUIText que se muestra a la derecha de la ventana de juego y que se utiliza para mostrar la puntuación
	public GUIText guitext_nivel;				// Variable para almacenar la referencia al Componente GUIText que se muestra a la derecha de la ventana de juego y que se utiliza para indicar el número de nivel actual y el máximo de niveles

	private bool aumentar_alpha;				// Variable para almacenar un valor que determina si se debe aumentar o reducir la visibilidad del guitext de información
	
	private float tiempo;
	
	// Este método aumenta o reduce progresivamente la opacidad del guitext de información
	public void FixedUpdate(){
		
		if(aumentar_alpha){
			
			// While fading in, alpha rises until it reaches 1. Then the direction flips and the
			// same text starts fading out.
			if(!(guitext_informacion.color.a>=1)){
				
				Color color = guitext_informacion.color;
				color.a+=0.02f;
				guitext_informacion.color=color;
				
			}else{
				
				if(guitext_informacion.color.a>=1) aumentar_alpha=false;
				
			}
			
		}else{
			
			// aumentar_alpha starts false, so any text visible when the scene opens fades out at
			// once.
			Color color = guitext_informacion.color;
			color.a-=0.02f;
			guitext_informacion.color=color;
			
			// At zero opacity the information object is switched off. Only MostrarMensaje switches
			// it back on.
			if(guitext_informacion.color.a<=0) guitext_informacion.gameObject.SetActive(false);
			
		}

	}// Fin método FixedUpdate
	
	public void Update(){
		
		guitext_puntuacion.text="Score: " + VariablesGlobales.puntuacion;																// Indicar la puntuación dentro del texto
		// The maximum level shown is the fixed text "100", not a value read from elsewhere.
		guitext_nivel.text="Level: " 	  + VariablesGlobales.nivel +" | 100";															// Indicar el nivel dentro del texto
		
	}// Fin método Update
	
	// Este método se ejecuta para indicar un mensaje informativo desde otra clase
	public void MostrarMensaje(string t){
		
		guitext_informacion.text=t;						 // Indicar el texto en el guitext de información enviado a través del parámetro t
		Color color = guitext_informacion.color;
		color.a=0;										 // Establecer la opacidad del guitext de información a 0
		guitext_informacion.color=color;
		
		aumentar_alpha=true;							 // Establecer un valor a la variable aumentar_alpha para mostrar la información de manera progresiva
		
		guitext_informacion.gameObject.SetActive(true);	 // Hacer visible la información
		
	}// Fin método MostrarMensaje
	
	public void Main(){

	}

}// Fin Clase GUIPartida
