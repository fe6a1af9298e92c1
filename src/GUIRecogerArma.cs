using UnityEngine;
using System.Collections;

public class GUIRecogerArma : MonoBehaviour {

	private GUIText gui_E;							// Variable para almacenar el componente guitext
	
	private Vector2 pos; 							// Variable para almacenar la posición en la pantalla en 2d(x,y) del objeto
	private GameObject player; 						// Variable para almacenar el objeto player

	/// <summary>
	/// The prompt sits 30% of the screen height above the player, e.g. 324 pixels on a
	/// 1080-pixel-high screen.
	/// </summary>
	private float aumento_pos_y = Screen.height*0.3f; 	// Variable para almacenar la altura a la que se situará el guitext en la pantalla respecto la del player

	// Este método actualiza la posición de los guitext en pantalla en cada ciclo y añade el valor correspondiente
	public void Update(){	
		
		// The player's world position is turned into screen pixels, which pixelOffset needs
		// because Situar anchors the text at the bottom-left corner.
		pos = Camera.main.WorldToScreenPoint(player.transform.position); 	// Se obtiene la posición en 2 dimensiones de Player en pantalla
		
		// Se añade una variación en la altura
		Vector2 desplazamiento = gui_E.pixelOffset;
		desplazamiento.x = pos.x;
		gui_E.pixelOffset = desplazamiento;
		desplazamiento = gui_E.pixelOffset;
		desplazamiento.y = pos.y + aumento_pos_y;
		gui_E.pixelOffset = desplazamiento;

	}// Fin método Update
	
	/// <summary>
	/// Start runs as a coroutine. Its steps after the yield happen one second later, while Update
	/// keeps running meanwhile.
	/// </summary>
	public IEnumerator Start(){
		
		player = GameObject.FindGameObjectWithTag("Player");			// Asignación del Cubo que tiene el tag Player
		
		gui_E=(GUIText) GetComponent (typeof(GUIText));   				// Asignación del componente GUIText a la variable gui_E
		Situar();
			
		yield return new WaitForSeconds(1);							// Espera de 1 segundo
		
		// The "(E)" text is assigned only after the object is hidden, so it first shows with that
		// letter when something reactivates it.
		gameObject.SetActive(false);									// Ocultar guiText hasta que el player se acerque a 2 de distancia de alguna arma
		gui_E.text="(E)";												// Asignación de la letra "E" al componente guitext
		
	}// Fin método Start
	
	public void Situar(){
	
		gui_E.fontSize=Screen.height/14;
		
		gui_E.transform.position= Vector3.zero;
		Vector3 posicion = gui_E.transform.position;
		posicion.z=2;
		gui_E.transform.position= posicion;
		gui_E.transform.localScale=Vector3.zero;
		
		Color color = gui_E.color;
		// Half opacity keeps the prompt see-through.
		color.a = 0.5f; 								// Establecer la transparencia del guitext
		gui_E.color = color;
		
	}// Fin método Situar
	
	public void Main(){
			
	}
	
}// Fin clase GUIRecogerArma
