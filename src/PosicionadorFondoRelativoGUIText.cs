using UnityEngine;

public class PosicionadorFondoRelativoGUIText : MonoBehaviour {

	public GUIText guitext_centro;			// Variable para almacenar el componente guitext
	
	// Este método centra verticalmente el fondo respecto al guitext cada frame
	public void Update(){

		Rect margen = guiTexture.pixelInset;
		// The background is centred on the text's height. A text offset of 500 and a background
		// 100 high give y = 450, so the background spans 450 to 550.
		margen.y = guitext_centro.guiText.pixelOffset.y-guiTexture.pixelInset.height/2; // Se actualiza el desplazamiento en el eje y de guiTexture a partir del que tiene guitext
		guiTexture.pixelInset = margen;
		
	}// Fin método Update

	public void Main(){

	}

}// Fin Clase PosicionadorFondoRelativoGUIText
