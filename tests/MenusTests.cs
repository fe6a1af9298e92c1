// The menu scenes: splash, intro, main menu, menu bar, achievements, results, the interstitial
// scene and the background music.
using UnityEngine;
using Xunit;

public class MenusTests
{
	[Fact]
	public void Presentacion_PasaAlMenuPrincipalALos3Segundos()
	{
		using Partida p = new Partida("Escena_Presentacion");
		// Checking at 2.9 s and again 0.2 s later brackets the three-second load: no load by 2.9
		// s, and the load by 3.1 s.
		Assert.DoesNotContain("scene Escena_Principal", p.Ejecutar("wait 2.9"));
		Assert.Contains("scene Escena_Principal", p.Ejecutar("wait 0.2"));
	}

	[Fact]
	public void Intro_CargaElMenuUnaSolaVezAunqueSePulseMas()
	{
		using Partida p = new Partida("Escena_Intro");
		string s = p.Ejecutar("click PULSE PARA CONTINUAR", "click PULSE PARA CONTINUAR", "click PULSE PARA CONTINUAR", "wait 2");
		// Three clicks give three intro sounds but only one scene load, so later presses must not
		// queue more loads.
		Assert.Equal(3, Partida.Veces(s, "sound Escena_Intro"));
		Assert.Equal(1, Partida.Veces(s, "scene Escena_Principal"));
	}

	// The sound starts at the release and the load follows one second later, so a load triggered
	// while the finger was still down would come during the first wait.
	[Theory]
	[InlineData("BotonIniciarPartida", "Escena_Juego")]
	[InlineData("BotonLogros", "scene Escena_Logros")]
	public void MenuPrincipal_CargaAlLevantarElDedo(string boton, string carga)
	{
		using Partida p = new Partida("Escena_Principal", true);
		Assert.Contains("sound EscenaMenuPrincipal", p.Ejecutar("touch " + boton + " 0.5"));
		// The touch lasts 0.5 s. Waiting 0.9 s and then 0.2 s more puts the load between 0.9 and
		// 1.1 s after the release. The first row looks for the bare scene name, so any output line
		// naming Escena_Juego satisfies it.
		Assert.DoesNotContain(carga, p.Ejecutar("wait 0.9"));
		Assert.Contains(carga, p.Ejecutar("wait 0.2"));
	}

	[Fact]
	public void MenuPrincipal_SaleAlLevantarElDedo()
	{
		using Partida p = new Partida("Escena_Principal", true);
		Assert.Contains("quit", p.Ejecutar("touch BotonSalir 0.5"));
		// A quit while the finger was down would have ended the touch before its half second.
		Assert.True(Time.time > 0.5f);
	}

	// Between the quit and achievements buttons, and where the bar's hidden main-menu button is.
	[Theory]
	[InlineData(640, 270)]
	[InlineData(980, 680)]
	public void MenuPrincipal_ToqueFueraDeLosBotonesNoHaceNada(float x, float y)
	{
		using Partida p = new Partida("Escena_Principal", true);
		// The touch is built by hand for one frame: a Began touch at the given point, one
		// Engine.Fotograma, then Input.Soltar so it is not seen again on later frames. The two
		// seconds after it must print nothing: no sound, no scene and no quit.
		Input.touches = new[] { new Touch(new Vector2(x, y), TouchPhase.Began) };
		Engine.Fotograma();
		Input.Soltar();
		Assert.Equal("", p.Ejecutar("wait 2"));
	}

	[Fact]
	public void Barra_OcultaMenuPrincipalYAtrasSoloEnElMenuPrincipal_YVaALogrosYVuelve()
	{
		using Partida p = new Partida("Escena_Principal", true);
		// In the main menu, both the bar's main-menu button and its back button start inactive.
		Assert.Equal("BarraMenuPrincipal inactive 0 0 0\nBarraAtras inactive 0 0 0\n", p.Ejecutar("where BarraMenuPrincipal", "where BarraAtras"));
		string s = p.Ejecutar("touch BarraLogros", "wait 0.4");
		Assert.Contains("sound BarraMenu\n", s);
		// Within 0.4 s of the touch, the bar sound plays and the last output line is the load of
		// Escena_Logros.
		Assert.EndsWith("scene Escena_Logros\n", s);
		Assert.Equal("BarraMenuPrincipal active 0 0 0\nBarraAtras active 0 0 0\n", p.Ejecutar("where BarraMenuPrincipal", "where BarraAtras"));
		// Back from the achievements goes to the interstitial scene, not straight to the main
		// menu.
		Assert.Contains("scene Escena_Intermedia_Intersticial", p.Ejecutar("touch BarraAtras", "wait 0.4"));
	}

	[Theory]
	[InlineData(null, "0", "1", "0")]
	[InlineData("Record_Escenario_0=37 RangoNinja=3 EXP=12000", "37", "3", "12000")]
	public void Logros_MuestranRecordRangoYExperienciaGuardados(string guardado, string record, string rango, string experiencia)
	{
		using Partida p = new Partida("Escena_Logros", true, guardado: guardado?.Split(' '));
		// With the first row nothing is saved, so the values shown are the defaults: record 0,
		// rank 1, experience 0.
		string s = p.Ejecutar("show");
		Assert.Contains("text ValorRecord \"" + record + "\"", s);
		Assert.Contains("text ValorRango \"" + rango + "\"", s);
		Assert.Contains("text ValorExperiencia \"" + experiencia + "\"", s);
	}

	// Each level is worth 50 experience; the rank thresholds are reached exactly.
	[Theory]
	[InlineData(4800, 4, "10", 5000, 2)]
	[InlineData(9400, 12, "12", 10000, 3)]
	public void Resultado_SumaExperienciaGuardaElMejorRecordYSubeDeRango(int exp, int nivel, string record, int total, int rango)
	{
		using Partida p = new Partida("Escena_Resultado_Partida", true,
			() => { VariablesGlobales.nivel = nivel; VariablesGlobales.desafio_activo = 0; },
			new[] { "Record_Escenario_0=10", "EXP=" + exp });
		// First row: 4800 plus 4 times 50 makes 5000, the record stays 10 because 4 is below it,
		// and the rank becomes 2. Second row: 9400 plus 600 makes 10000, 12 beats the saved 10 and
		// becomes the record, and the rank becomes 3.
		string s = p.Ejecutar("show");
		Assert.Contains("text ValorExperienciaConseguida \"" + nivel * 50 + "\"", s);
		Assert.Contains("text ValorExperienciaTotal \"" + total + "\"", s);
		Assert.Contains("text ValorRecord \"" + record + "\"", s);
		Assert.Equal(total, PlayerPrefs.GetInt("EXP"));
		Assert.Equal(int.Parse(record), PlayerPrefs.GetInt("Record_Escenario_0"));
		Assert.Equal(rango, PlayerPrefs.GetInt("RangoNinja"));
	}

	[Fact]
	public void Intersticial_MuestraElAnuncioPreparadoYVuelveAlMenuALos2Segundos()
	{
		using Partida p = new Partida("Escena_Intermedia_Intersticial", true);
		Assert.DoesNotContain("scene", p.Ejecutar("wait 1.9"));
		// The pattern needs the main-menu load at the start of that output and the interstitial
		// reported as ready on its last line.
		Assert.Matches("^scene Escena_Principal\n(.*\n)*ad: interstitial ready\n", p.Ejecutar("wait 0.2"));
		// A second pass through the interstitial, via achievements and back, ends with the
		// prepared ad being shown.
		string s = p.Ejecutar("touch BotonLogros", "wait 1.1", "touch BotonAtras", "wait 0.4");
		Assert.EndsWith("scene Escena_Intermedia_Intersticial\nad: interstitial shown\n", s);
	}

	[Fact]
	public void Musica_SeConservaUnaSolaCopiaEntreEscenas()
	{
		using Partida p = new Partida("Escena_Principal", true);
		Assert.EndsWith("scene Escena_Logros\nMusicaFondo active 0 0 0\n", p.Ejecutar("touch BarraLogros", "wait 0.4", "where MusicaFondo"));
		// The 2.5 s wait covers the way back through the interstitial scene and its two-second
		// return to the main menu.
		Assert.Contains("scene Escena_Principal", p.Ejecutar("touch BarraAtras", "wait 2.5"));
		Assert.Equal("MusicaFondo active 0 0 0\n", p.Ejecutar("where MusicaFondo"));
	}

	[Fact]
	public void Musica_SeSilenciaSinMusicaDeMenus()
	{
		using Partida p = new Partida("Escena_Principal", true);
		AudioSource musica = Partida.Script<AudioSource>("MusicaFondo");
		VariablesGlobales.reproducir_musica_menus = false;
		// The flag is read while frames run: each change shows on the same AudioSource within a
		// 0.1 s wait, first muting it and then unmuting it.
		p.Ejecutar("wait 0.1");
		Assert.True(musica.mute);
		VariablesGlobales.reproducir_musica_menus = true;
		p.Ejecutar("wait 0.1");
		Assert.False(musica.mute);
	}
}
