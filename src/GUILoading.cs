using UnityEngine;

public class GUILoading : MonoBehaviour {

	public void Start(){
			
		// Set in Start, so the text shows from the first frame this object runs in the scene.
		guiText.text= "Loading...";
		
	}//Fin método Start

	public void Main(){
			
	}
	
}//Fin Clase GUILoading
