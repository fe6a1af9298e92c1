////////////////////////////////////////////////
// Script methods for the "Logros" scene
////////////////////////////////////////////////

using UnityEngine;
using System.Collections;

/// <summary>
/// Results scene showing saved score, rank and experience, with a back button to the transition
/// scene.
/// </summary>
public class EscenaLogros : MonoBehaviour {
	
	//GUI and rotative image
	public GUITexture boton_atras;
	private bool boton_atras_pulsado;
	
	//GUIText textos y valores
	public GUIText guitext_texto_record_nivel_dojo;
	public GUIText guitext_valor_record_nivel_dojo;
	public GUIText guitext_texto_rango_ninja;
	public GUIText guitext_valor_rango_ninja;
	public GUIText guitext_texto_experiencia;
	public GUIText guitext_valor_experiencia;
	
	//Variables de sonido
	AudioSource efecto_sonido_boton;
	
	//Variables de carga de escena
	bool cargando_escena;
	
	//Detección click de touch
	Vector2 input_position;
	
	
	//Initialization function
	public virtual void Awake() {
		//Inicializando los componentes de sonido
		efecto_sonido_boton = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	public virtual void Start() {
		
		AjustarGUI();
	}
	
	//Update is called once per frame
	public virtual void Update () {
		
		for (int i = 0; i < Input.touchCount; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Began){
				input_position = Input.GetTouch(i).position;
				// Only touches that begin on the button arm it; the scene loads when all fingers
				// are lifted.
				if (boton_atras.HitTest(input_position)){
					boton_atras_pulsado = true;
				}
			}  
		}

		//Fijo que el touch este levantado examinando el numero de touches
		if(Input.touchCount == 0){
			if (boton_atras_pulsado){
				// Called every frame once armed; cargando_escena makes only the first call load
				// the scene.
				StartCoroutine(CargarEscena("Escena_Intermedia_Intersticial"));
			}
		}
	}
	
	
	public virtual void AjustarGUI() {
		guitext_texto_record_nivel_dojo.text = "Round score: ";
		guitext_valor_record_nivel_dojo.text = PlayerPrefs.GetInt("Record_Escenario_0").ToString();
		guitext_texto_rango_ninja.text = "Your Ninja Range:";
		// Rank defaults to 1 when not saved; score and experience default to 0.
		guitext_valor_rango_ninja.text = PlayerPrefs.GetInt("RangoNinja",1).ToString();
		guitext_texto_experiencia.text = "Experience:";
		guitext_valor_experiencia.text = PlayerPrefs.GetInt("EXP").ToString();
	}
	
	public virtual IEnumerator CargarEscena(string escena){
		if (!cargando_escena){
			cargando_escena = true;
			
			efecto_sonido_boton.PlayOneShot(efecto_sonido_boton.clip, 1f);
			
			// Waits for the click sound to finish, since loading the level would cut it off.
			yield return new WaitForSeconds (efecto_sonido_boton.clip.length);
			
			Application.LoadLevel(escena);
		}
	}
}
