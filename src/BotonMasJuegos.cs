using UnityEngine;

/// <summary>
/// Draws one empty, untitled GUILayout window each GUI pass. The window has no controls inside it.
/// </summary>
public class BotonMasJuegos : MonoBehaviour {

	public GUISkin MiSkin;
	
	private Rect window_rect;
	
	private float ancho_window;
	private float alto_window;
	private float pos_x_window;
	private float pos_y_window;

	void OnGUI(){
		
		// The skin has to be assigned inside OnGUI for it to apply to the window drawn below.
		GUI.skin=MiSkin;
		
		// Make the first window. Returns a new Rect after user has performed any resize & drag operations
		window_rect = GUILayout.Window( 0, window_rect, DoMyWindow, "" );
		
	}
	
	/// <summary>
	/// Window ID 0 must stay unique among the windows drawn in the same GUI pass.
	/// </summary>
	public void DoMyWindow( int windowID ) {
		
		GUILayout.BeginHorizontal();
		
		GUILayout.EndHorizontal();
		
	}
	
	public void Main(){
		
	}
	
}// Fin clase BotonMasJuegos
