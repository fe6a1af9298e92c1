using UnityEngine;

[System.Serializable]
		public class MostrarFPS : MonoBehaviour
{
	// The update frequency of the framerate
	private float updateInterval = 0.5f;
	
	// Accumulated framerate
	private float accum;
	
	// Frames counted so far
	private int frames;
	
	/// Left time for the current update
	private float timeleft;
	
	// FPS as string
	private string Frames;
	
	private float Ancho_Pantalla;
	private float Ancho_GUI_FRAMES;
	private float Alto_GUI_FRAMES;
	private float Posicion_X_FRAMES;
	private float Posicion_Y_FRAMES;
	
	public GUISkin MiSkin;
	
	// Use this for initialization
	public virtual void  Awake (){ 
		Ancho_Pantalla = Screen.width;
		// Alto_GUI_FRAMES is also taken from the width, so the label box is square.
		Ancho_GUI_FRAMES = (Screen.width / 5);
		Alto_GUI_FRAMES = (Screen.width / 5);
		Posicion_X_FRAMES = Ancho_Pantalla / 1.3f;
		Posicion_Y_FRAMES = Screen.height / 3.8f;
	}
	
	public virtual void  Start (){ 
		timeleft = updateInterval;	
	}
	
	// Update is called once per frame
	public virtual void  Update (){ 
		timeleft -= Time.deltaTime;
		// Dividing timeScale by deltaTime gives the scaled frame rate of this frame; the average
		// over the interval is shown.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
	
		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0) 
		{
			timeleft = updateInterval;
		
			Frames = (accum/frames).ToString("f2");
		
			accum = 0;
			frames = 0;
		}
	}
	
	public virtual void  OnGUI (){ 
		GUI.Label(new Rect(Posicion_X_FRAMES, Posicion_Y_FRAMES, Ancho_GUI_FRAMES, Alto_GUI_FRAMES), "FPS : " + Frames);
	}
	public virtual void Main (){}
}
