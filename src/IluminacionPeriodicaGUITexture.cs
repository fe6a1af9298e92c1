using UnityEngine;

public class IluminacionPeriodicaGUITexture : MonoBehaviour {

	public float velocidad;					// Variable para determinar la velocidad de la iluminación
	public float rango;						// Variable para determinar el rango en del cambio de iluminación

	private float intensidad_inicial;		// Variable para almacenar la intensidad inicial sin la modificación
	
	public void Start(){
		
		intensidad_inicial=guiTexture.color.a;

	}// Fin Start
	
	// Método en el que se utiliza la función seno con el tiempo y el rango para
	// general una oscilación y poder modificar la opacidad
	public void Update(){
		
		Color color = guiTexture.color;
		// Alpha swings between intensidad_inicial - rango and intensidad_inicial + rango, and it
		// is not clamped. For example, 0.5 with rango 0.2 gives 0.3 to 0.7, and velocidad 2 gives
		// a period of about 3.14 s.
		color.a= Mathf.Sin(Time.time*velocidad) * rango + intensidad_inicial;
		guiTexture.color= color;
		
	}// Fin Update

	public void Main(){

	}		
}// Fin Clase IluminacionPeriodicaGUITexture
