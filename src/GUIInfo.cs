using UnityEngine;

public class GUIInfo : MonoBehaviour {
	
	private GUIText gui_info;
	
	// Asignación de un valor inicial para los componentes
	public void Start () {
		
		gui_info=(GUIText) this.GetComponent (typeof(GUIText)); // Asignación del componente GUIText a la variable gui_info
		Situar();
	
	}//Fin Start
	
	public void Situar(){
	
		// Integer division, so at a height of 1080 the font size is 21.
		gui_info.fontSize=Screen.height/50;
		
		// GUIText position is in viewport space. Putting x and y at zero anchors the text to the
		// bottom-left corner, so pixelOffset below acts as absolute pixels. z orders it against
		// other GUI elements.
		gui_info.transform.position= Vector3.zero;
		Vector3 posicion = gui_info.transform.position;
		posicion.z=2;
		gui_info.transform.position= posicion;
		gui_info.transform.localScale=Vector3.zero;
		
		Vector2 desplazamiento = gui_info.pixelOffset;
		// On a 1920x1080 screen the offset is about (19.2, 972), which puts the help text near the
		// top-left.
		desplazamiento.x= Screen.width*0.01f;
		gui_info.pixelOffset= desplazamiento;
		desplazamiento = gui_info.pixelOffset;
		desplazamiento.y= Screen.height*0.9f;
		gui_info.pixelOffset= desplazamiento;
		
		gui_info.text= "Primer Ataque:   Raton Izquierda\nSegundo Ataque:   Raton Derecha\nCRecoger Armas: Teclas   E\n"+
				       "Salto y Doble Salto:    Space\nDerecha:    Tecla A\nIzquierda:    Tecla D\nAbajo:    Tecla S";
	
	}//Fin Situar
	
	public void Main(){
	
	}

}//Fin Clase GUIInfo
