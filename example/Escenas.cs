// The scenes, built in code as the scene files would hold them: objects named as the scripts find
// them, components with their fields set as in the Inspector, and blank placeholder art.
using UnityEngine;

public static partial class Escenas
{
	/// <summary>
	/// Maps each scene name to its builder. Engine.RegistrarEscena stores by name, so registering
	/// again replaces an entry rather than duplicating it, and Engine.CargarEscena looks builders
	/// up by these exact names.
	/// </summary>
	public static void Registrar()
	{
		Engine.RegistrarEscena("Escena_Presentacion", Presentacion);
		Engine.RegistrarEscena("Escena_Intro", Intro);
		Engine.RegistrarEscena("Escena_Principal", Principal);
		Engine.RegistrarEscena("Escena_Logros", Logros);
		Engine.RegistrarEscena("Escena_Resultado_Partida", ResultadoPartida);
		Engine.RegistrarEscena("Escena_Intermedia_Intersticial", IntermediaIntersticial);
		Engine.RegistrarEscena("Escena_Juego", Juego);
	}

	/// <summary>
	/// Creates a named object, parented under padre when one is given. Every builder here starts
	/// from it.
	/// </summary>
	static GameObject Objeto(string nombre, GameObject padre = null)
	{
		GameObject go = new GameObject(nombre);
		if (padre != null)
		{
			go.transform.parent = padre.transform;
		}
		return go;
	}

	/// <summary>A GUITexture whose pixelInset alone sets its screen rectangle.</summary>
	static GUITexture Imagen(string nombre, float x, float y, float ancho, float alto)
	{
		GameObject go = Objeto(nombre);
		go.transform.localScale = Vector3.zero;
		GUITexture imagen = go.AddComponent<GUITexture>();
		// The blank texture carries the object's name.
		imagen.texture = new Texture2D { name = nombre };
		imagen.pixelInset = new Rect(x, y, ancho, alto);
		return imagen;
	}

	/// <summary>
	/// Makes a GUIText placed by its transform position, in viewport units from 0 to 1, as Unity
	/// reads it for GUIText.
	/// </summary>
	static GUIText Letrero(string nombre, float x, float y)
	{
		GameObject go = Objeto(nombre);
		go.transform.position = new Vector3(x, y, 0f);
		return go.AddComponent<GUIText>();
	}

	/// <summary>
	/// Adds an AudioSource with a blank clip named after the object, with duracion as its length in
	/// seconds. The source is returned so callers can store it or set playOnAwake.
	/// </summary>
	static AudioSource Sonido(GameObject go, float duracion)
	{
		AudioSource fuente = go.AddComponent<AudioSource>();
		fuente.clip = new AudioClip { name = go.name, length = duracion };
		return fuente;
	}

	static void Presentacion()
	{
		Objeto("EscenaPresentacion").AddComponent<EscenaPresentacion>();
	}

	static void Intro()
	{
		GameObject go = Objeto("Escena_Intro");
		Sonido(go, 0.5f);
		go.AddComponent<Escena_Intro>().MiSkin = new GUISkin();
		Objeto("Texto").AddComponent<Texto>();
		Objeto("Cursor").AddComponent<Cursor>();
	}

	static void Principal()
	{
		GameObject go = Objeto("EscenaMenuPrincipal");
		Sonido(go, 0.5f);
		EscenaMenuPrincipal menu = go.AddComponent<EscenaMenuPrincipal>();
		// The three menu buttons are 400×100 at x 440, stacked 120 apart at y 400, 280 and 160.
		menu.boton_iniciar_partida = Imagen("BotonIniciarPartida", 440, 400, 400, 100);
		IluminacionPeriodicaGUITexture brillo = menu.boton_iniciar_partida.gameObject.AddComponent<IluminacionPeriodicaGUITexture>();
		brillo.velocidad = 2f;
		brillo.rango = 0.2f;
		menu.boton_logros = Imagen("BotonLogros", 440, 280, 400, 100);
		menu.boton_salir = Imagen("BotonSalir", 440, 160, 400, 100);
		Barra();
		GameObject musica = Objeto("MusicaFondo");
		musica.tag = "ObjetoMusicaFondo";
		// playOnAwake makes Engine.Despertar play this source when the scene wakes.
		Sonido(musica, 120f).playOnAwake = true;
		musica.AddComponent<MusicaFondo>();
		Objeto("BotonMasJuegos").AddComponent<BotonMasJuegos>().MiSkin = new GUISkin();
		Objeto("IniciarPublicidad").AddComponent<IniciarPublicidad>();
	}

	/// <summary>
	/// The bottom bar shared by the main menu and achievements scenes: four 200×80 buttons at y
	/// 640. Two start from the left edge (x 0 and 200), and two end at x 1280 (starting at 880 and
	/// 1080).
	/// </summary>
	static void Barra()
	{
		GameObject go = Objeto("BarraMenu");
		Sonido(go, 0.3f);
		BarraMenu barra = go.AddComponent<BarraMenu>();
		barra.boton_logros = Imagen("BarraLogros", 0, 640, 200, 80);
		barra.boton_options = Imagen("BarraOpciones", 200, 640, 200, 80);
		barra.boton_menu_principal = Imagen("BarraMenuPrincipal", 880, 640, 200, 80);
		barra.boton_atras = Imagen("BarraAtras", 1080, 640, 200, 80);
	}

	static void Logros()
	{
		GameObject go = Objeto("EscenaLogros");
		Sonido(go, 0.3f);
		EscenaLogros logros = go.AddComponent<EscenaLogros>();
		logros.boton_atras = Imagen("BotonAtras", 40, 40, 200, 80);
		// Label and value pairs: labels at x 0.3 and values at 0.7, one row every 0.1 downward
		// from 0.7.
		logros.guitext_texto_record_nivel_dojo = Letrero("TextoRecord", 0.3f, 0.7f);
		logros.guitext_valor_record_nivel_dojo = Letrero("ValorRecord", 0.7f, 0.7f);
		logros.guitext_texto_rango_ninja = Letrero("TextoRango", 0.3f, 0.6f);
		logros.guitext_valor_rango_ninja = Letrero("ValorRango", 0.7f, 0.6f);
		logros.guitext_texto_experiencia = Letrero("TextoExperiencia", 0.3f, 0.5f);
		logros.guitext_valor_experiencia = Letrero("ValorExperiencia", 0.7f, 0.5f);
		Barra();
	}

	static void ResultadoPartida()
	{
		GameObject go = Objeto("EscenaResultadoPartida");
		Sonido(go, 0.3f);
		EscenaResultadoPartida resultado = go.AddComponent<EscenaResultadoPartida>();
		resultado.boton_atras = Imagen("BotonAtras", 40, 40, 200, 80);
		resultado.guitext_texto_nivel_dojo_alcanzado = Letrero("TextoNivel", 0.3f, 0.8f);
		resultado.guitext_valor_nivel_dojo_alcanzado = Letrero("ValorNivel", 0.7f, 0.8f);
		resultado.guitext_texto_record_nivel_dojo_alcanzado = Letrero("TextoRecord", 0.3f, 0.7f);
		resultado.guitext_valor_record_nivel_dojo_alcanzado = Letrero("ValorRecord", 0.7f, 0.7f);
		resultado.guitext_texto_experiencia_conseguida = Letrero("TextoExperienciaConseguida", 0.3f, 0.6f);
		resultado.guitext_valor_experiencia_conseguida = Letrero("ValorExperienciaConseguida", 0.7f, 0.6f);
		resultado.guitext_texto_experiencia_total = Letrero("TextoExperienciaTotal", 0.3f, 0.5f);
		resultado.guitext_valor_experiencia_total = Letrero("ValorExperienciaTotal", 0.7f, 0.5f);
		resultado.guitexture_escenario = Imagen("Escenario", 880, 200, 320, 240);
		// The scene-art array holds a single blank texture.
		resultado.array_texturas_escenarios = new[] { new Texture2D { name = "Dojo" } };
	}

	static void IntermediaIntersticial()
	{
		Objeto("EscenaIntermediaIntersticial").AddComponent<EscenaIntermediaIntersticial>();
		Letrero("Loading", 0.5f, 0.5f).gameObject.AddComponent<GUILoading>();
	}
}
