using UnityEngine;

public class Antorcha : MonoBehaviour {
	
	private Light luz;							// Variable para asignar el componente luz al Prefab de la antorcha

	public float velocidad;						// Variable para determinar cuan rapido se produce el cambio respecto al tiempo
	public float rango_luminosidad;				// Variable para determinar el rango en el que la luz tiene diferente intensidad

	public void Start(){
		
		luz = (Light) GetComponent (typeof (Light)); // Asignación del componente a la variable de la clase
	
	}//Fin método Start
	
	//Cambiar la intensidad de la luz utilizando el método Range de la clase
	//Random automáticamente cada frame para generar un efecto de ilumicación
	//disinta a la habitual constante
	public void Update(){
		
		// A new random intensity between 1.0 and 1.5 is picked every frame, so the flicker gets
		// faster at higher frame rates.
		luz.intensity=Random.Range(1.0f, 1.5f); 	// Persigue generar un parpardeo con al cambiar la intensidad de la luz con valores próximos aleatorios
		
	}//Fin método Update

	public void Main(){
			
	}
	
}//Fin Clase Antorcha
