using UnityEngine;

/// <summary>
/// Lights the letters of array_letras one at a time with a sound for each. The last letter comes
/// after a longer pause.
/// </summary>
public class GameOver : MonoBehaviour {

	public GameObject[] array_letras;						//Variable para añadir los planos y mostrar el mensaje de Game Over
	
	private AudioSource sonido_efecto;						//Variable para reproducir el sonido del efecto de activación de la letra
	
	private float tiempo_activar_letra;						
	private float retardo_activar_letra=0.1f;		
	
	private int contador=0;		
	
	//Iluminar las letras con efecto de sonido y animación
	
	public void Start(){

		sonido_efecto=(AudioSource) GetComponent(typeof(AudioSource));

	}//Fin método Start
	
	public void Update(){
		
		// Once every letter is shown, Update does nothing more. With an empty array it never does
		// anything.
		if(contador<array_letras.Length){
		
			// tiempo_activar_letra starts at 0, so the first letter lights up on the first Update.
			if(tiempo_activar_letra < Time.time){
				
				array_letras[contador].SetActive(true);
				
				sonido_efecto.PlayOneShot(sonido_efecto.clip);
				
				contador++;
				
				// contador has already moved on here. When it equals Length-1, the letter still to
				// come is the last one, so its pause is 4 x 0.1 = 0.4 s instead of 0.1 s.
				if(contador==array_letras.Length-1){
					
					tiempo_activar_letra=(retardo_activar_letra*4)+Time.time;
				
				}else{
					
					tiempo_activar_letra=(retardo_activar_letra)+Time.time;
					
				}
				
			}
			
		}
	
	}//Fin método Update

	public void Main(){
	
	}

}//Fin Clase GameOver
