using UnityEngine;

public class Cursor : MonoBehaviour {
	
	public bool ShowCursor=true;
	
	/// <summary>
	/// The cursor is either visible and free or hidden and locked, never both. Writing this every
	/// frame means a runtime change to ShowCursor applies on the next frame.
	/// </summary>
	public void Update(){
		
		Screen.showCursor=ShowCursor;
		Screen.lockCursor=!ShowCursor;
		
	}//Fin método Update
	
	public void Main(){
		
	}
		
}//Fin Clase Cursor
