using UnityEngine;
using System.Collections;

/// <summary>
/// Menu bar for touch screens. A touch that starts on a button marks it pressed and dims it, and
/// the action runs once no finger is on the screen.
/// </summary>
public class BarraMenu : MonoBehaviour {

	private bool boton_logros_pulsado;							// Variable para controlar el estado del botón Logros y Estadísticas
	private bool boton_options_pulsado;							// Variable para controlar el estado del botón Opciones
	private bool boton_menu_principal_pulsado;					// Variable para controlar el estado del botón Menú Principal
	private bool boton_atras_pulsado;							// Variable para controlar el estado del botón atrás
		 	
	public GUITexture boton_logros;								// Referencia al botón logros
	public GUITexture boton_options;							// Referencia al botón opciones
	public GUITexture boton_menu_principal;						// Referencia al botón menu principal
	public GUITexture boton_atras;								// Referencia al botón atras
	
	private AudioSource efecto_sonido_boton;					// Variable utilizada como componente para reproducir el efecto de sonido al pulsar sobre un botón
	
	private Vector2 input_position;								// Variable para almacenar la coordenada en 2 dimensiones de la posición donde se ha producido la pulsación del botón
	
	private bool cargando_escena;								// Bandera introducida para controlar los casos en los que se ha pulsado más de un botón simultáneamente
	
	public void Start(){
		
		efecto_sonido_boton=(AudioSource) GetComponent(typeof(AudioSource));
		
		DesactivarBotones();									// Llamada a este método para ocultar los botones menú principal y atrás cuando el nivel actual sea el del menú principal
	}
	
	public void Update(){
		
	
		foreach(Touch finger in Input.touches){				
			
			switch(finger.phase){								// Se evalúa cada dedo en contacto con la pantalla
				
			// Only the start of a touch is hit-tested. Moving or ending touches are ignored.
			case TouchPhase.Began:								// En el caso de que haya empezado una pulsación sobre la pantalla
						
				input_position = finger.position;				// Se obtiene la coordenada (x,y) de la pulsación	
					
				// The else-if chain lets a single touch mark at most one button, tried in this
				// order.
				if(boton_logros.HitTest(input_position)){		// La colisión del punto recibido con el botón indica que se ha producido una respuesta por parte del usuario
					
					Color color_logros = boton_logros.color;
					color_logros.a=0.3f;						// Cambio de color del contorno del botón logros
					boton_logros.color=color_logros;
					boton_logros_pulsado=true;

				}else if(boton_options.HitTest(input_position)){
						
					Color color_options = boton_options.color;
					color_options.a=0.3f;						// Cambio de color del contorno del botón opciones
					boton_options.color=color_options;
					boton_options_pulsado=true;
					
				}else if(boton_menu_principal.HitTest(input_position) && boton_menu_principal.gameObject.activeSelf){
					
					Color color_menu_principal = boton_menu_principal.color;
					color_menu_principal.a=0.3f;				// Cambio de color del contorno del botón menu principal
					boton_menu_principal.color=color_menu_principal;
					boton_menu_principal_pulsado=true;
				
				}else if(boton_atras.HitTest(input_position) && boton_atras.gameObject.activeSelf){	
					
					Color color_atras = boton_atras.color;
					color_atras.a=0.3f;					
					boton_atras.color=color_atras;
					boton_atras_pulsado=true;		
					
				}
				
				break;
				
			}// Fin switch(finger.phase)
			
		}// Fin foreach(Touch finger in Input.touches)
		
		// Actions wait until all fingers are lifted. If several flags are set, only the first one
		// in this order acts.
		if(Input.touchCount==0){
			 					
			if(boton_logros_pulsado){						// Comprobar si se ha pulsado el boton logros	
				
				StartCoroutine(CargarEscena("Escena_Logros"));	
			
			}else if(boton_options_pulsado){				// Comprobar si se ha pulsado el boton opciones
				
				return;
			
			}else if(boton_menu_principal_pulsado){		// Comprobar si se ha pulsado el boton menu principal
				
				AccionesBotonMenuPrincipal();
			
			}else if(boton_atras_pulsado){					// Comprobar si se ha pulsado el boton atrás			
				
				AccionesBotonAtras();
			
			}// Fin  if(boton_logros_pulsado)
				
		}// Fin if(Input.touchCount==0)
		
	}// Fin método Update
	
	
	// Llamada al comienzo para indicar una configuración personalizada
	// en un nivel en concreto.
	public void DesactivarBotones(){

		// Only the main menu hides these buttons. Every other scene keeps all four visible.
		if(Application.loadedLevelName == "Escena_Principal"){		// Si el nivel actual es el del menú principal
						

			boton_menu_principal.gameObject.SetActive(false);		// Se oculta el botón menú principal en el menú principal
			boton_atras.gameObject.SetActive(false);				// Ocultamos este botón en el menú principal, ya que este se mostrará en otras escenas menú y la escena intermedia
		
		}
		
	}// Fin método DesactivarBotones
	
	public void AccionesBotonMenuPrincipal(){
		
		StartCoroutine(CargarEscena("Escena_Intermedia_Intersticial"));
		
	}// Fin método AccionesBotonMenuPrincipal
		
	/// <summary>
	/// Back goes to a different scene depending on the current one. Scenes not listed here make it
	/// do nothing.
	/// </summary>
	public void AccionesBotonAtras(){
		
		if(Application.loadedLevelName == "ESCENA_SELECCION_COCHE" ||
		    Application.loadedLevelName == "Escena_Logros" ||
		      Application.loadedLevelName == "MENU_OPTIONS" ||
		        Application.loadedLevelName == "MENU_CIRCUITOS"){			
				
					StartCoroutine(CargarEscena("Escena_Intermedia_Intersticial"));
				
		}else if(Application.loadedLevelName == "MENU_OPTIONS_CONTROL_SETTINGS"){
			
			StartCoroutine(CargarEscena("MENU_OPTIONS"));
			
		}
		
	}// Fin método AccionesBotonAtras
	
	// Rutina para controlar la reproducción del sonido antes de cargarse la escena
	public IEnumerator CargarEscena(string escena){
		
		// Update keeps starting this coroutine every frame while a pressed flag stays set. This
		// flag makes every call after the first end at once, so only one sound plays and only one
		// load runs.
		if(!cargando_escena){
			
			cargando_escena=true;
			
			efecto_sonido_boton.PlayOneShot(efecto_sonido_boton.clip);					// Reproducir el efecto de sonido del botón
			
			// Waiting for the clip's length lets the button sound finish before the scene change
			// cuts it off.
			yield return new WaitForSeconds(efecto_sonido_boton.clip.length);			// Esperar el tiempo equivalente a la duración del sonido antes de cargar la escena seleccionada
			
			Application.LoadLevel(escena);												// Carga la escena seleccionada
		
		}
				
	}// Fin rutina CargarEscena
	
	public void Main(){
		
	}
		
}// Fin Clase BarraMenu
